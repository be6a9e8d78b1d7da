/*
 * Extends the Terminals table with two optional references to Locations, and can undo that change.
 * Up adds two Guid columns, indexes each one and then links each to Locations.Id with a foreign
 * key. Down removes the same objects in the opposite order: constraints first, then indexes, then
 * columns.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250707114516_AddComponentLocationIdAndFinishedProductLocationIdToTerminal")]
    public partial class AddComponentLocationIdAndFinishedProductLocationIdToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no native Guid type, so the value is stored as TEXT. Making the column
            // nullable keeps existing Terminal rows valid without needing a default value.
            migrationBuilder.AddColumn<Guid>(
                name: "ComponentLocationId",
                table: "Terminals",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "FinishedProductLocationId",
                table: "Terminals",
                type: "TEXT",
                nullable: true);

            // These indexes let foreign key checks and lookups from a Location find its Terminals
            // without scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_Terminals_ComponentLocationId",
                table: "Terminals",
                column: "ComponentLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_FinishedProductLocationId",
                table: "Terminals",
                column: "FinishedProductLocationId");

            // NoAction means deleting a Location neither deletes nor nulls the Terminals that
            // still reference it. The database's constraint check decides what happens instead.
            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Locations_ComponentLocationId",
                table: "Terminals",
                column: "ComponentLocationId",
                principalTable: "Locations",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Locations_FinishedProductLocationId",
                table: "Terminals",
                column: "FinishedProductLocationId",
                principalTable: "Locations",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraints go first because they depend on the columns dropped below. The final
            // column drops discard any location ids already stored in those columns.
            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Locations_ComponentLocationId",
                table: "Terminals");

            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Locations_FinishedProductLocationId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_ComponentLocationId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_FinishedProductLocationId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "ComponentLocationId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "FinishedProductLocationId",
                table: "Terminals");
        }
    }
}
