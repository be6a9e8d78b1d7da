/*
 * Adds a nullable int EggGraderZoneNum column to Locations and swaps the plain EggGraderId index
 * for a unique filtered index on EggGraderId plus zone number. Down drops that index and the
 * column, then restores the old non-unique index.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    using System;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Shared.Data.DbContexts;

    [DbContext(typeof(AppDbContext))]
    [Migration("20260127104913_AddEggGraderZoneNumToLocation")]
    public partial class AddEggGraderZoneNumToLocation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Locations_EggGraderId",
                table: "Locations");

            migrationBuilder.AddColumn<int>(
                name: "EggGraderZoneNum",
                table: "Locations",
                type: "int",
                nullable: true);

            // Keeps the seeded row with this key in step with the model's seed data; a null zone
            // leaves it outside the new index filter.
            migrationBuilder.UpdateData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"),
                column: "EggGraderZoneNum",
                value: null);

            // Uniqueness binds only non-deleted rows with both values set: two live rows with the
            // same grader and zone 1 conflict, but rows with a null zone or IsDeleted = 1 do not.
            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggGraderId_EggGraderZoneNum",
                table: "Locations",
                columns: ["EggGraderId", "EggGraderZoneNum"],
                unique: true,
                filter: "IsDeleted = 0 AND EggGraderId IS NOT NULL AND EggGraderZoneNum IS NOT NULL");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This index must be dropped before the column, since the index references it.
            migrationBuilder.DropIndex(
                name: "IX_Locations_EggGraderId_EggGraderZoneNum",
                table: "Locations");

            migrationBuilder.DropColumn(
                name: "EggGraderZoneNum",
                table: "Locations");

            // Recreated without uniqueness, matching the schema before Up ran.
            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggGraderId",
                table: "Locations",
                column: "EggGraderId");
        }
    }
}
