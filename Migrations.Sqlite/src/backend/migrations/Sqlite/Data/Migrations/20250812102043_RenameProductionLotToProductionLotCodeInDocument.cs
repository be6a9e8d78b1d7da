using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

public partial class RenameProductionLotToProductionLotCodeInDocument : Migration
{

}
