/*
 * Adds two non-nullable floating-point quantity columns, planned and produced, to the Documents
 * table, and removes them again on rollback. Up and Down mirror each other, so applying and then
 * reverting leaves the table's columns as they were.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250805134550_AddQuantityPlannedAndQuantityProducedToDocument")]
    public partial class AddQuantityPlannedAndQuantityProducedToDocument : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so every existing Documents row gets the 0.0 default when
            // the column is added.
            migrationBuilder.AddColumn<double>(
                name: "QuantityPlanned",
                table: "Documents",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0);
            migrationBuilder.AddColumn<double>(
                name: "QuantityProduced",
                table: "Documents",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any stored quantities, and running Up again brings
            // them back only as 0.0.
            migrationBuilder.DropColumn(
                name: "QuantityPlanned",
                table: "Documents");
            migrationBuilder.DropColumn(
                name: "QuantityProduced",
                table: "Documents");
        }
    }
}
