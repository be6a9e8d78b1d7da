/*
 * Entity Framework Core migration for SQLite that lets a location record which zone of an egg
 * grader it uses. Up adds a nullable EggGraderZoneNum column to Locations. It also swaps the plain
 * EggGraderId index for a unique filtered index on grader plus zone. Down undoes these steps in
 * reverse order.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1861 // Avoid constant arrays as arguments

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260127104747_AddEggGraderZoneNumToLocation")]
    public partial class AddEggGraderZoneNumToLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Locations_EggGraderId",
                table: "Locations");

            migrationBuilder.AddColumn<int>(
                name: "EggGraderZoneNum",
                table: "Locations",
                type: "INTEGER",
                nullable: true);

            // The seeded row with this Id is given a null zone, so it stays outside the filtered
            // unique index below.
            migrationBuilder.UpdateData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"),
                column: "EggGraderZoneNum",
                value: null);

            // Uniqueness applies only to rows that are not deleted and have both values set: two
            // active locations on one grader with zone 3 conflict, but a null zone or a deleted
            // row does not.
            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggGraderId_EggGraderZoneNum",
                table: "Locations",
                columns: new[] { "EggGraderId", "EggGraderZoneNum" },
                unique: true,
                filter: "IsDeleted = 0 AND EggGraderId IS NOT NULL AND EggGraderZoneNum IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Locations_EggGraderId_EggGraderZoneNum",
                table: "Locations");

            // The composite index was dropped first because it references this column.
            migrationBuilder.DropColumn(
                name: "EggGraderZoneNum",
                table: "Locations");

            // This restores the original index, which is non-unique and covers EggGraderId only.
            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggGraderId",
                table: "Locations",
                column: "EggGraderId");
        }
    }
}
