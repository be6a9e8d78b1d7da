/*
 * Adds two non-null bigint columns to DocumentLineAllocations and fills them from the existing
 * UOMTOMainFactor, storing the factor as a numerator over a denominator. Up must add both columns
 * before the UPDATE runs, because the SQL writes into them. Down removes both columns.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260326172322_AddUOMToMainNumeratorAndDenominatorToDocumentLineAllocation")]
    public partial class AddUOMToMainNumeratorAndDenominatorToDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 gives existing rows a value for the non-null column until the
            // UPDATE below overwrites it.
            migrationBuilder.AddColumn<long>(
                name: "UOMToMainDenominator",
                table: "DocumentLineAllocations",
                type: "bigint",
                nullable: false,
                defaultValue: 0L);

            migrationBuilder.AddColumn<long>(
                name: "UOMToMainNumerator",
                table: "DocumentLineAllocations",
                type: "bigint",
                nullable: false,
                defaultValue: 0L);

            // Factor 12 becomes 12/1, and 0.25 becomes 1/4 because 1/0.25 is the whole number 4.
            // Any other factor, such as 2.5, is scaled to 2500000/1000000. A zero factor makes
            // NULLIF return null, so the second WHEN is not true and the ELSE branch gives
            // 0/1000000.
            migrationBuilder.Sql(@"
                UPDATE DocumentLineAllocations
                SET
                    UOMToMainNumerator = CASE WHEN UOMTOMainFactor >= 1 AND UOMTOMainFactor = ROUND(UOMTOMainFactor, 0) THEN UOMTOMainFactor
                        WHEN UOMTOMainFactor < 1 AND 1 / NULLIF(UOMTOMainFactor, 0) = ROUND(1 / NULLIF(UOMTOMainFactor, 0), 0) THEN 1
                        else UOMTOMainFactor * 1000000 END,
                    UOMToMainDenominator = CASE WHEN UOMTOMainFactor >= 1 AND UOMTOMainFactor = ROUND(UOMTOMainFactor, 0) THEN 1
                        WHEN UOMTOMainFactor < 1 AND 1 / NULLIF(UOMTOMainFactor, 0) = ROUND(1 / NULLIF(UOMTOMainFactor, 0), 0) THEN ROUND(1 / NULLIF(UOMTOMainFactor, 0), 0)
                        else 1000000 END
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards the derived pairs, and UOMTOMainFactor is left as it
            // was.
            migrationBuilder.DropColumn(
                name: "UOMToMainDenominator",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "UOMToMainNumerator",
                table: "DocumentLineAllocations");
        }
    }
}
