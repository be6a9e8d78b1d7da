/*
 * Changes the seeded rows of the ProductionState lookup table that AppDbContext's SQLite
 * migrations maintain. Up folds two old state names into Queuing, renames ProductionStart to
 * Running, then adds seven states with their display string ids and produceState values. Down
 * deletes those seven rows and renames Running back to ProductionStart. It does not split the
 * Queuing rows back into their two former names.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251121125011_InsertPausedAndConfirmedIntoProductionState")]
    public partial class InsertPausedAndConfirmedIntoProductionState : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Raw SQL matches both old names in one statement, so rows of either name, for example
            // LogisticDistribution, end up with productionState set to Queuing.
            migrationBuilder.Sql("UPDATE ProductionState SET productionState = 'Queuing' WHERE productionState IN ('LogisticDistribution', 'StartProduction')");

            // The key column is also the updated column, so the row is found by its old value
            // ProductionStart and then given the new value Running.
            migrationBuilder.UpdateData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "ProductionStart",
                column: "productionState",
                value: "Running");

            // Each row uses the same language string id for both its medium and short display
            // text, for example 432 twice for Paused.
            migrationBuilder.InsertData(
                table: "ProductionState",
                columns: new[] { "productionState", "mediumDisplayLanguageStringId", "shortDisplayLanguageStringId", "produceState" },
                values: new object[,]
                {
                    { "NoOrderPlanned", 788, 788, 0 },
                    { "Paused", 432, 432, 4 },
                    { "Confirmed", 774, 774, 0 },
                    { "DelayResourcesAreMissing", 789, 789, 0 },
                    { "DelayStorageAreaIsFull", 790, 790, 0 },
                    { "DelayStorageTimeIsOver", 791, 791, 0 },
                    { "Stopped", 207, 207, 3 }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes the seven rows added in Up, one DeleteData call each, matching on their
            // productionState key.
            migrationBuilder.DeleteData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "Confirmed");

            migrationBuilder.DeleteData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "DelayResourcesAreMissing");

            migrationBuilder.DeleteData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "DelayStorageAreaIsFull");

            migrationBuilder.DeleteData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "DelayStorageTimeIsOver");

            migrationBuilder.DeleteData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "NoOrderPlanned");

            migrationBuilder.DeleteData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "Paused");


            migrationBuilder.DeleteData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "Stopped");

            // Runs after the deletions and restores the key ProductionStart by matching the
            // Running row that Up renamed.
            migrationBuilder.UpdateData(
                table: "ProductionState",
                keyColumn: "productionState",
                keyValue: "Running",
                column: "productionState",
                value: "ProductionStart");
        }
    }
}
