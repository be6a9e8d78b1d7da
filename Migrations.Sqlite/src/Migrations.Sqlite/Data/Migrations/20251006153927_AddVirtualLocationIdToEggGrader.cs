/*
 * Adds an optional link from each egg grader row to a row in Locations, and removes it on
 * rollback. Up adds a nullable TEXT column for a Guid, indexes it, then adds a foreign key to
 * Locations.Id. Down undoes these steps in reverse order, so the key goes before the index and
 * column it rests on.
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
    [Migration("20251006153927_AddVirtualLocationIdToEggGrader")]
    public partial class AddVirtualLocationIdToEggGrader : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing grader rows need no value and hold null after the migration.
            migrationBuilder.AddColumn<Guid>(
                name: "VirtualLocationId",
                table: "EggGraders",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_EggGraders_VirtualLocationId",
                table: "EggGraders",
                column: "VirtualLocationId");

            // With NoAction, deleting a referenced location neither cascades to graders nor clears
            // this column.
            migrationBuilder.AddForeignKey(
                name: "FK_EggGraders_Locations_VirtualLocationId",
                table: "EggGraders",
                column: "VirtualLocationId",
                principalTable: "Locations",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_Locations_VirtualLocationId",
                table: "EggGraders");

            migrationBuilder.DropIndex(
                name: "IX_EggGraders_VirtualLocationId",
                table: "EggGraders");

            migrationBuilder.DropColumn(
                name: "VirtualLocationId",
                table: "EggGraders");
        }
    }
}
