/*
 * Adds a required boolean UseInCollection column to the ProductUoms table, and removes it again
 * when the migration is reverted.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260223142924_AddUseInCollectionToProductUom")]
    public partial class AddUseInCollectionToProductUom : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of false fills existing rows, which a non-nullable column needs when it
            // is added.
            migrationBuilder.AddColumn<bool>(
                name: "UseInCollection",
                table: "ProductUoms",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Values stored in the column are lost, and reapplying Up resets every row to false.
            migrationBuilder.DropColumn(
                name: "UseInCollection",
                table: "ProductUoms");
        }
    }
}
