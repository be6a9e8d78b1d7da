/*
 * Lets each row in LotSequenceCounters optionally point at a row in Series and a row in Locations.
 * Up adds the two nullable columns, indexes each one, and then ties them to their principal tables
 * with foreign keys. Down undoes these steps in reverse order, removing the constraints before the
 * indexes and columns they depend on.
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
    [Migration("20250904140946_AddSeriesIdAndPackingCenterLocationIdToLotSequenceCounter")]
    public partial class AddSeriesIdAndPackingCenterLocationIdToLotSequenceCounter : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing counter rows get null and need neither a default
            // value nor a matching Locations or Series row. SQLite has no native GUID type, so the
            // Guid is stored as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "PackingCenterLocationId",
                table: "LotSequenceCounters",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "SeriesId",
                table: "LotSequenceCounters",
                type: "TEXT",
                nullable: true);

            // These indexes let lookups by location or series avoid scanning the whole table, and
            // they also serve the foreign key checks when a Locations or Series row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_LotSequenceCounters_PackingCenterLocationId",
                table: "LotSequenceCounters",
                column: "PackingCenterLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_LotSequenceCounters_SeriesId",
                table: "LotSequenceCounters",
                column: "SeriesId");

            // With NoAction, deleting a location that a counter still references is not cascaded;
            // when SQLite enforces foreign keys, the delete fails.
            migrationBuilder.AddForeignKey(
                name: "FK_LotSequenceCounters_Locations_PackingCenterLocationId",
                table: "LotSequenceCounters",
                column: "PackingCenterLocationId",
                principalTable: "Locations",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_LotSequenceCounters_Series_SeriesId",
                table: "LotSequenceCounters",
                column: "SeriesId",
                principalTable: "Series",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraints are dropped first because they reference the columns removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_LotSequenceCounters_Locations_PackingCenterLocationId",
                table: "LotSequenceCounters");

            migrationBuilder.DropForeignKey(
                name: "FK_LotSequenceCounters_Series_SeriesId",
                table: "LotSequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_LotSequenceCounters_PackingCenterLocationId",
                table: "LotSequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_LotSequenceCounters_SeriesId",
                table: "LotSequenceCounters");

            migrationBuilder.DropColumn(
                name: "PackingCenterLocationId",
                table: "LotSequenceCounters");

            migrationBuilder.DropColumn(
                name: "SeriesId",
                table: "LotSequenceCounters");
        }
    }
}
