/*
 * Adds two required integer columns to DocumentLineAllocations and fills them from each row's
 * existing UOMTOMainFactor, so that the factor is also held as a numerator over a denominator.
 * Down drops both columns again.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260326172058_AddUOMToMainNumeratorAndDenominatorToDocumentLineAllocation")]
public partial class AddUOMToMainNumeratorAndDenominatorToDocumentLineAllocation : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing rows need a value for a non-nullable column, so both columns start at 0 until
        // the UPDATE below overwrites them.
        migrationBuilder.AddColumn<long>(
            name: "UOMToMainDenominator",
            table: "DocumentLineAllocations",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0L);

        migrationBuilder.AddColumn<long>(
            name: "UOMToMainNumerator",
            table: "DocumentLineAllocations",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0L);

        // With no WHERE clause, every row is rewritten. A whole factor such as 12 becomes 12/1. A
        // factor below 1 whose reciprocal is whole, such as 0.25, becomes 1/4. Any other value,
        // such as 2.5, takes its digits without the dot (25) over 1 followed by one zero per
        // decimal digit (10).
        migrationBuilder.Sql(@"
                UPDATE DocumentLineAllocations
                SET
                    UOMToMainNumerator = CASE WHEN UOMTOMainFactor >= 1 AND UOMTOMainFactor = CAST(UOMTOMainFactor AS INTEGER) THEN CAST(UOMTOMainFactor AS INTEGER)
                        WHEN UOMTOMainFactor < 1 AND 1 / UOMTOMainFactor = ROUND(1 / UOMTOMainFactor,0) THEN 1
                        else CAST(REPLACE(CAST(UOMTOMainFactor AS TEXT), '.', '') AS INTEGER) END,
                    UOMToMainDenominator = CASE WHEN UOMTOMainFactor >= 1 AND UOMTOMainFactor = CAST(UOMTOMainFactor AS INTEGER) THEN 1
                        WHEN UOMTOMainFactor < 1 AND 1 / UOMTOMainFactor = ROUND(1 / UOMTOMainFactor,0) THEN ROUND(1 / UOMTOMainFactor,0)
                        else CAST(printf('1%0*d', LENGTH(CAST(UOMTOMainFactor AS TEXT)) - INSTR(CAST(UOMTOMainFactor AS TEXT), '.'), 0) AS INTEGER) END
            ");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the columns discards the derived fractions, while UOMTOMainFactor is left in
        // place.
        migrationBuilder.DropColumn(
            name: "UOMToMainDenominator",
            table: "DocumentLineAllocations");

        migrationBuilder.DropColumn(
            name: "UOMToMainNumerator",
            table: "DocumentLineAllocations");
    }
}
