/*
 * Schema migration for the DocumentLines table: upgrading removes three decimal columns, and
 * downgrading adds them back with the same shape but not their former contents. Up and Down mirror
 * each other, so rolling back restores the column set this migration started from.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(AppDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20260325131910_RemoveBaseQuantityAndUOMFactorFromDocumentLine")]
    public partial class RemoveBaseQuantityAndUOMFactorFromDocumentLine : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value stored in it, and nothing here copies that
            // data elsewhere first.
            migrationBuilder.DropColumn(
                name: "BaseQuantity",
                table: "DocumentLines");

            // The three drops are independent, so their order does not change the result.
            migrationBuilder.DropColumn(
                name: "OrderedBaseQuantity",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "UOMFactor",
                table: "DocumentLines");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Non-nullable with a default of 0m so existing rows can take the new column; a row
            // that held 12.5 before Up reads 0 after Down.
            migrationBuilder.AddColumn<decimal>(
                name: "BaseQuantity",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // NUMERIC with precision 18 and scale 6 allows 18 digits, 6 of them after the point,
            // such as 123456789012.123456.
            migrationBuilder.AddColumn<decimal>(
                name: "OrderedBaseQuantity",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "UOMFactor",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);
        }
    }
}
