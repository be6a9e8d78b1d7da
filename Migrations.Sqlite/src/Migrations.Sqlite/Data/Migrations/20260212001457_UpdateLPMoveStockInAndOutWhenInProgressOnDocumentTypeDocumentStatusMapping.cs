using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260212001457_UpdateLPMoveStockInAndOutWhenInProgressOnDocumentTypeDocumentStatusMapping")]
public partial class UpdateLPMoveStockInAndOutWhenInProgressOnDocumentTypeDocumentStatusMapping : Migration
{
}
