/*
 * Adds an optional link from each production run to a packing-center location, stored as a Guid in
 * TEXT form, with an index and a foreign key to Locations.Id. Down removes these three in reverse
 * order so the database returns to its prior shape.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250716155029_AddPackingCenterLocationIdToProductionRun")]
    public partial class AddPackingCenterLocationIdToProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in ProductionRuns need no value when the column appears.
            migrationBuilder.AddColumn<Guid>(
                name: "PackingCenterLocationId",
                table: "ProductionRuns",
                type: "TEXT",
                nullable: true);

            // Indexes the new column so finding runs by packing-center location need not scan the
            // whole table.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_PackingCenterLocationId",
                table: "ProductionRuns",
                column: "PackingCenterLocationId");

            // Any non-null value must match an existing Locations.Id.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRuns_Locations_PackingCenterLocationId",
                table: "ProductionRuns",
                column: "PackingCenterLocationId",
                principalTable: "Locations",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key goes first because it depends on the index and column dropped after it.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRuns_Locations_PackingCenterLocationId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_PackingCenterLocationId",
                table: "ProductionRuns");

            // Rolling back discards every packing-center assignment stored in this column.
            migrationBuilder.DropColumn(
                name: "PackingCenterLocationId",
                table: "ProductionRuns");
        }
    }
}
