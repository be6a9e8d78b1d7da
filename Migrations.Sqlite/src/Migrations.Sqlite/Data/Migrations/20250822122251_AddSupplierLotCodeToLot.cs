/*
 * EF Core schema migration that adds a required text SupplierLotCode column to the Lots table, and
 * removes it again when reverted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250822122251_AddSupplierLotCodeToLot")]
    public partial class AddSupplierLotCodeToLot : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get the default value, so the non-nullable column can be added to a
            // table that already has data.
            migrationBuilder.AddColumn<string>(
                name: "SupplierLotCode",
                table: "Lots",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored supplier lot codes are lost here, and reapplying Up will not bring them
            // back.
            migrationBuilder.DropColumn(
                name: "SupplierLotCode",
                table: "Lots");
        }
    }
}
