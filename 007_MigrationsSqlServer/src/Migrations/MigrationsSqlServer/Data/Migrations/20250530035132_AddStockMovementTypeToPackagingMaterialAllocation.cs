using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
public partial class AddStockMovementTypeToPackagingMaterialAllocation : Migration
{
}
