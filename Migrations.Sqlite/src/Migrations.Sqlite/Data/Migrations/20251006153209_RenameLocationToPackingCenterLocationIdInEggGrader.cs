/*
 * Renames the EggGraders column that links to Locations from LocationId to
 * PackingCenterLocationId, along with its index and foreign key, as an Entity Framework Core
 * migration for AppDbContext. Up and Down mirror each other: each drops the current foreign key,
 * renames the column and the index, then adds a foreign key under the matching name, so running
 * Down after Up restores the original schema names.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251006153209_RenameLocationToPackingCenterLocationIdInEggGrader")]
    public partial class RenameLocationToPackingCenterLocationIdInEggGrader : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped before the rename so that no foreign key still references
            // the column while its name changes; it is recreated at the end.
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_Locations_LocationId",
                table: "EggGraders");

            migrationBuilder.RenameColumn(
                name: "LocationId",
                table: "EggGraders",
                newName: "PackingCenterLocationId");

            migrationBuilder.RenameIndex(
                name: "IX_EggGraders_LocationId",
                table: "EggGraders",
                newName: "IX_EggGraders_PackingCenterLocationId");

            // Locations.Id is the principal; with no onDelete argument, the builder's default
            // referential action applies.
            migrationBuilder.AddForeignKey(
                name: "FK_EggGraders_Locations_PackingCenterLocationId",
                table: "EggGraders",
                column: "PackingCenterLocationId",
                principalTable: "Locations",
                principalColumn: "Id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up in the same order, dropping the renamed constraint first.
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_Locations_PackingCenterLocationId",
                table: "EggGraders");

            migrationBuilder.RenameColumn(
                name: "PackingCenterLocationId",
                table: "EggGraders",
                newName: "LocationId");

            migrationBuilder.RenameIndex(
                name: "IX_EggGraders_PackingCenterLocationId",
                table: "EggGraders",
                newName: "IX_EggGraders_LocationId");

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraders_Locations_LocationId",
                table: "EggGraders",
                column: "LocationId",
                principalTable: "Locations",
                principalColumn: "Id");
        }
    }
}
