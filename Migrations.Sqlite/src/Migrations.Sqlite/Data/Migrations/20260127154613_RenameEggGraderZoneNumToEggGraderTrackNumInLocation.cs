/*
 * Renames the Locations column holding an egg grader's zone number to a track number, and rebuilds
 * the filtered unique index on it. Up and Down run the same three steps in mirror order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260127154613_RenameEggGraderZoneNumToEggGraderTrackNumInLocation")]
public partial class RenameEggGraderZoneNumToEggGraderTrackNumInLocation : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The old index is dropped first so it can be recreated with a name and filter that refer
        // to the new column.
        migrationBuilder.DropIndex("IX_Locations_EggGraderId_EggGraderZoneNum", "Locations");

        migrationBuilder.RenameColumn("EggGraderZoneNum", "Locations", "EggGraderTrackNum");

        // The index is unique only where IsDeleted = 0 and both columns are non-null. For example,
        // two soft-deleted rows with grader 3 and track 1 do not conflict.
        migrationBuilder.CreateIndex("IX_Locations_EggGraderId_EggGraderTrackNum", "Locations", new[] { "EggGraderId", "EggGraderTrackNum" }, null, true, "IsDeleted = 0 AND EggGraderId IS NOT NULL AND EggGraderTrackNum IS NOT NULL");
    }

    /// <summary>
    /// Restores the old column name and index.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropIndex("IX_Locations_EggGraderId_EggGraderTrackNum", "Locations");

        migrationBuilder.RenameColumn("EggGraderTrackNum", "Locations", "EggGraderZoneNum");

        migrationBuilder.CreateIndex("IX_Locations_EggGraderId_EggGraderZoneNum", "Locations", new[] { "EggGraderId", "EggGraderZoneNum" }, null, true, "IsDeleted = 0 AND EggGraderId IS NOT NULL AND EggGraderZoneNum IS NOT NULL");
    }
}
