using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

public partial class UpdateLPMoveStockInAndOutWhenInProgressOnDocumentTypeDocumentStatusMapping : Migration
{
}
