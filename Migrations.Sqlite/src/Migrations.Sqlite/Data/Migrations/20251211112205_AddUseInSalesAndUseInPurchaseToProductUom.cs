/*
 * Adds two required boolean flags, UseInPurchase and UseInSales, to the ProductUoms table for the
 * SQLite database of AppDbContext, and Down removes them again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251211112205_AddUseInSalesAndUseInPurchaseToProductUom")]
    public partial class AddUseInSalesAndUseInPurchaseToProductUom : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no boolean type, so the flag is stored as INTEGER. The false default
            // fills existing rows, which a non-nullable column needs.
            migrationBuilder.AddColumn<bool>(
                name: "UseInPurchase",
                table: "ProductUoms",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // Existing units start excluded from sales until set otherwise.
            migrationBuilder.AddColumn<bool>(
                name: "UseInSales",
                table: "ProductUoms",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards any flag values already stored.
            migrationBuilder.DropColumn(
                name: "UseInPurchase",
                table: "ProductUoms");

            migrationBuilder.DropColumn(
                name: "UseInSales",
                table: "ProductUoms");
        }
    }
}
