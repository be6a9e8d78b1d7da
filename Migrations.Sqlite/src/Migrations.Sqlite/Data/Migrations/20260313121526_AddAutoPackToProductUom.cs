/*
 * An Entity Framework Core migration for SQLite that adds a required AutoPack flag to the
 * ProductUoms table, and removes it again when rolled back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260313121526_AddAutoPackToProductUom")]
    public partial class AddAutoPackToProductUom : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no boolean type, so the flag is stored as INTEGER; the false default
            // fills existing rows, which a non-nullable column needs.
            migrationBuilder.AddColumn<bool>(
                name: "AutoPack",
                table: "ProductUoms",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored flags, so reapplying Up resets every row to
            // false.
            migrationBuilder.DropColumn(
                name: "AutoPack",
                table: "ProductUoms");
        }
    }
}
