/*
 * Removes three decimal columns from the DocumentLines table on upgrade and recreates them on
 * rollback, as an Entity Framework Core schema migration.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>
/// EF Core records this migration id in its history table and orders migrations by it, so the
/// timestamp prefix fixes when this step runs among the other AppDbContext migrations.
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260325132132_RemoveBaseQuantityAndUOMFactorFromDocumentLine")]
public class RemoveBaseQuantityAndUOMFactorFromDocumentLine : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping a column discards its stored values, and nothing here copies them elsewhere
        // first.
        migrationBuilder.DropColumn(
            name: "BaseQuantity",
            table: "DocumentLines");

        migrationBuilder.DropColumn(
            name: "OrderedBaseQuantity",
            table: "DocumentLines");

        migrationBuilder.DropColumn(
            name: "UOMFactor",
            table: "DocumentLines");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Existing rows need a value for each non-nullable column added back, so every row gets
        // the default 0 rather than the values Up removed.
        migrationBuilder.AddColumn<decimal>(
            name: "BaseQuantity",
            table: "DocumentLines",
            type: "NUMERIC(18,6)",
            precision: 18,
            scale: 6,
            nullable: false,
            defaultValue: 0m);

        migrationBuilder.AddColumn<decimal>(
            name: "OrderedBaseQuantity",
            table: "DocumentLines",
            type: "NUMERIC(18,6)",
            precision: 18,
            scale: 6,
            nullable: false,
            defaultValue: 0m);

        migrationBuilder.AddColumn<decimal>(
            name: "UOMFactor",
            table: "DocumentLines",
            type: "NUMERIC(18,6)",
            precision: 18,
            scale: 6,
            nullable: false,
            defaultValue: 0m);
    }
}
