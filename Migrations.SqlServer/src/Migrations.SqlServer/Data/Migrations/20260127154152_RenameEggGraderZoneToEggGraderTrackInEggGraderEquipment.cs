/*
 * Entity Framework Core schema migration that renames the EggGraderZone column of
 * EggGraderEquipments to EggGraderTrack and rebuilds the Locations-to-EggGraders foreign key
 * around it. Up and Down each drop the key, rename the column, then recreate the key; they differ
 * only in the key's delete rule.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260127154152_RenameEggGraderZoneToEggGraderTrackInEggGraderEquipment")]
    public partial class RenameEggGraderZoneToEggGraderTrackInEggGraderEquipment : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Locations_EggGraders_EggGraderId",
                table: "Locations");

            migrationBuilder.RenameColumn(
                name: "EggGraderZone",
                table: "EggGraderEquipments",
                newName: "EggGraderTrack");

            // No onDelete is given, so the default ReferentialAction.NoAction applies: deleting an
            // EggGrader row that a Location still references fails instead of removing that
            // Location.
            migrationBuilder.AddForeignKey(
                name: "FK_Locations_EggGraders_EggGraderId",
                table: "Locations",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Locations_EggGraders_EggGraderId",
                table: "Locations");

            // Renaming keeps the column's stored values.
            migrationBuilder.RenameColumn(
                name: "EggGraderTrack",
                table: "EggGraderEquipments",
                newName: "EggGraderZone");

            // Unlike Up, Cascade here makes deleting an EggGrader also delete every Location whose
            // EggGraderId points to it.
            migrationBuilder.AddForeignKey(
                name: "FK_Locations_EggGraders_EggGraderId",
                table: "Locations",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
