/*
 * An Entity Framework Core migration for AppDbContext that, when applied, adds a StockMovementType
 * text column to the PackagingMaterialAllocations table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20250530035132_AddStockMovementTypeToPackagingMaterialAllocation")]
public partial class AddStockMovementTypeToPackagingMaterialAllocation : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // The column is nullable and has no default, so existing rows can take it and hold null
        // until a value is written.
        migrationBuilder.AddColumn<string>(name: "StockMovementType", table: "PackagingMaterialAllocations", nullable: true);
    }
}
