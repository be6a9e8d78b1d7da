using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Migration("20250812102043_RenameProductionLotToProductionLotCodeInDocument")]
public partial class RenameProductionLotToProductionLotCodeInDocument : Migration
{

}
