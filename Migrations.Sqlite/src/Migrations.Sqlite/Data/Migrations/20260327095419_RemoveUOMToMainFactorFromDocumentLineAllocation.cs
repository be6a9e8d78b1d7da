/*
 * Schema migration that removes the UOMToMainFactor column from the DocumentLineAllocations table
 * when applied and adds it back when reverted.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable
namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260327095419_RemoveUOMToMainFactorFromDocumentLineAllocation")]
    public partial class RemoveUOMToMainFactorFromDocumentLineAllocation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes its stored values, so reverting this migration cannot
            // bring them back.
            migrationBuilder.DropColumn(
                name: "UOMToMainFactor",
                table: "DocumentLineAllocations");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column comes back as non-null with precision 18 and scale 6, and every existing
            // row gets 0 rather than its earlier factor.
            migrationBuilder.AddColumn<decimal>(
                name: "UOMToMainFactor",
                table: "DocumentLineAllocations",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);
        }
    }
}
