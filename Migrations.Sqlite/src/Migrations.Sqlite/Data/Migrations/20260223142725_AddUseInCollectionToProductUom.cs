/*
 * EF Core migration for the SQLite schema: Up adds a required boolean UseInCollection column to
 * ProductUoms, and Down removes it again.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260223142725_AddUseInCollectionToProductUom")]
    public partial class AddUseInCollectionToProductUom : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite keeps booleans as INTEGER, and the default of false fills the column on
            // existing rows so the NOT NULL constraint holds.
            migrationBuilder.AddColumn<bool>(
                name: "UseInCollection",
                table: "ProductUoms",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored UseInCollection value.
            migrationBuilder.DropColumn(
                name: "UseInCollection",
                table: "ProductUoms");
        }
    }
}
