using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

public partial class AddProductionRunSupplyStatusIdToProductionRunSupply
  : Migration
{
}
