/*
 * EF Core migration that removes the ProductionQuantity column from the Documents table on upgrade
 * and re-adds it as a nullable decimal on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250911092629_RemoveProductionQuantityFromDocument")]
    public partial class RemoveProductionQuantityFromDocument : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so rolling back with Down cannot
            // bring them back.
            migrationBuilder.DropColumn(
                name: "ProductionQuantity",
                table: "Documents");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is made nullable with no default, so rows that already exist get null
            // when it is re-added.
            migrationBuilder.AddColumn<decimal>(
                name: "ProductionQuantity",
                table: "Documents",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: true);
        }
    }
}
