/*
 * EF Core migration for SQLite that adds a required boolean IsNext column to ProductionRunSupplies
 * in Up and removes it again in Down.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250826163535_AddIsNextToProductionRunSupply")]
    public partial class AddIsNextToProductionRunSupply : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no boolean type, so the value is stored as INTEGER; the false default
            // fills existing rows with 0 so the NOT NULL rule holds.
            migrationBuilder.AddColumn<bool>(
                name: "IsNext",
                table: "ProductionRunSupplies",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards stored IsNext values, and reapplying Up resets every
            // row to false.
            migrationBuilder.DropColumn(
                name: "IsNext",
                table: "ProductionRunSupplies");
        }
    }
}
