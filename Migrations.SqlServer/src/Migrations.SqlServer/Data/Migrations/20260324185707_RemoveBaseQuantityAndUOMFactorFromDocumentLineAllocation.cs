/*
 * Entity Framework Core migration where Up drops the BaseQuantity and UOMFactor columns from the
 * DocumentLineAllocations table, and Down adds both back with the same NUMERIC(18,6) shape.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260324185707_RemoveBaseQuantityAndUOMFactorFromDocumentLineAllocation")]
    public partial class RemoveBaseQuantityAndUOMFactorFromDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, and nothing in this migration copies
            // them elsewhere first.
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
            // The columns come back non-nullable, so existing rows need the default of 0, and
            // after a rollback every row reads 0 instead of its earlier value.
            migrationBuilder.AddColumn<decimal>(
                name: "BaseQuantity",
                table: "DocumentLineAllocations",
                type: "NUMERIC(18,6)",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "UOMFactor",
                table: "DocumentLineAllocations",
                type: "NUMERIC(18,6)",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);
        }
    }
}
