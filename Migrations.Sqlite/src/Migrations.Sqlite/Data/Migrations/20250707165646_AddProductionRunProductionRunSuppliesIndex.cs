/*
 * Adds an index and a cascading foreign key from ProductionRunSupplies.ProductionRunId to
 * ProductionRuns.Id, and Down removes both in the reverse order so the schema returns to its
 * previous state.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250707165646_AddProductionRunProductionRunSuppliesIndex")]
    public partial class AddProductionRunProductionRunSuppliesIndex : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_ProductionRunId",
                table: "ProductionRunSupplies",
                column: "ProductionRunId");

            // With cascade, deleting a ProductionRuns row also deletes every ProductionRunSupplies
            // row that points to its Id.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplies_ProductionRuns_ProductionRunId",
                table: "ProductionRunSupplies",
                column: "ProductionRunId",
                principalTable: "ProductionRuns",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key is dropped before the index, reversing the order in which Up created them.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplies_ProductionRuns_ProductionRunId",
                table: "ProductionRunSupplies");

            // Runs last, after the foreign key that used this column is gone.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_ProductionRunId",
                table: "ProductionRunSupplies");
        }
    }
}
