/*
 * Adds three columns to the ProductionRuns table, a required Date plus optional
 * EggProductionSystemId and LayDate, and links the new ID column to EggProductionSystems through
 * an indexed foreign key. Up creates the columns before the index and key that depend on them.
 * Down undoes the same steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250703152132_AddDateLayDateAndEggProductionSystemIdToProductionRun")]
    public partial class AddDateLayDateAndEggProductionSystemIdToProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows need a value for this non-nullable column, so they get
            // DateTime.MinValue (1 January of year 1). The column uses the TEXT storage type.
            migrationBuilder.AddColumn<DateTime>(
                name: "Date",
                table: "ProductionRuns",
                type: "TEXT",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            // This column is nullable, so existing runs can stay unlinked with NULL. The Guid uses
            // the TEXT storage type.
            migrationBuilder.AddColumn<Guid>(
                name: "EggProductionSystemId",
                table: "ProductionRuns",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<DateTime>(
                name: "LayDate",
                table: "ProductionRuns",
                type: "TEXT",
                nullable: true);

            // The index speeds up lookups of runs by their production system.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_EggProductionSystemId",
                table: "ProductionRuns",
                column: "EggProductionSystemId");

            // Each non-NULL EggProductionSystemId must match an Id in EggProductionSystems.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRuns_EggProductionSystems_EggProductionSystemId",
                table: "ProductionRuns",
                column: "EggProductionSystemId",
                principalTable: "EggProductionSystems",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first because it depends on the column and index dropped
            // after it.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRuns_EggProductionSystems_EggProductionSystemId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_EggProductionSystemId",
                table: "ProductionRuns");

            // Dropping these columns permanently discards their stored values.
            migrationBuilder.DropColumn(
                name: "Date",
                table: "ProductionRuns");

            migrationBuilder.DropColumn(
                name: "EggProductionSystemId",
                table: "ProductionRuns");

            migrationBuilder.DropColumn(
                name: "LayDate",
                table: "ProductionRuns");
        }
    }
}
