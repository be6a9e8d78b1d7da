/*
 * Schema migration for the SQLite database that removes the BaseQuantity and UOMFactor columns
 * from DocumentLineAllocations; Up drops both, and Down adds them back as non-null NUMERIC columns
 * with precision 18 and scale 6.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260324185521_RemoveBaseQuantityAndUOMFactorFromDocumentLineAllocation")]
public partial class RemoveBaseQuantityAndUOMFactorFromDocumentLineAllocation : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping a column discards the values stored in it, so rolling back with Down cannot
        // bring those values back.
        migrationBuilder.DropColumn(
            name: "BaseQuantity",
            table: "DocumentLineAllocations");

        migrationBuilder.DropColumn(
            name: "UOMFactor",
            table: "DocumentLineAllocations");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Existing rows need a value for a non-null column, so after a rollback every allocation
        // reads 0 in both restored columns.
        migrationBuilder.AddColumn<decimal>(
            name: "BaseQuantity",
            table: "DocumentLineAllocations",
            type: "NUMERIC",
            precision: 18,
            scale: 6,
            nullable: false,
            defaultValue: 0m);

        migrationBuilder.AddColumn<decimal>(
            name: "UOMFactor",
            table: "DocumentLineAllocations",
            type: "NUMERIC",
            precision: 18,
            scale: 6,
            nullable: false,
            defaultValue: 0m);
    }
}
