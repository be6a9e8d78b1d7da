/*
 * Removes five columns from the ProductionRuns table, along with the foreign key and index on
 * EggProductionSystemId, and Down adds them back. Up drops the dependent objects first and then
 * the columns. Down applies the same steps in reverse order. Rolling back restores the schema but
 * not the data, since the dropped values are gone.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251118104125_RemoveProductionBatchFieldsFromProductionRun")]
    public partial class RemoveProductionBatchFieldsFromProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint and its index are removed before the column they cover, because a
            // column cannot be dropped while a foreign key still refers to it.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRuns_EggProductionSystems_EggProductionSystemId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_EggProductionSystemId",
                table: "ProductionRuns");

            // Dropping these columns discards their stored values, so no later migration or Down
            // call can recover them.
            migrationBuilder.DropColumn(
                name: "EggProductionSystemId",
                table: "ProductionRuns");

            migrationBuilder.DropColumn(
                name: "LayDate",
                table: "ProductionRuns");

            migrationBuilder.DropColumn(
                name: "LotCode",
                table: "ProductionRuns");

            migrationBuilder.DropColumn(
                name: "LotSequenceNumber",
                table: "ProductionRuns");

            migrationBuilder.DropColumn(
                name: "TradeLotCode",
                table: "ProductionRuns");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down rebuilds in reverse order: columns first, then the index, then the foreign key.
            // The restored nullable columns hold null for rows that already exist.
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

            // Non-nullable columns need a default so that existing rows get a value: "" for the
            // two lot codes and 0 for the sequence number.
            migrationBuilder.AddColumn<string>(
                name: "LotCode",
                table: "ProductionRuns",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<int>(
                name: "LotSequenceNumber",
                table: "ProductionRuns",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "TradeLotCode",
                table: "ProductionRuns",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_EggProductionSystemId",
                table: "ProductionRuns",
                column: "EggProductionSystemId");

            // This key references EggProductionSystems.Id and can only be added once its column
            // and index exist.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRuns_EggProductionSystems_EggProductionSystemId",
                table: "ProductionRuns",
                column: "EggProductionSystemId",
                principalTable: "EggProductionSystems",
                principalColumn: "Id");
        }
    }
}
