using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>The SQLite migration of the same id, which the SQL Server set lacks and the later SQL Server migrations rest on.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260127154613_RenameEggGraderZoneNumToEggGraderTrackNumInLocation")]
public partial class RenameEggGraderZoneNumToEggGraderTrackNumInLocation : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The old index is dropped and recreated so that its name matches the renamed column.
        migrationBuilder.DropIndex("IX_Locations_EggGraderId_EggGraderZoneNum", "Locations");
        migrationBuilder.RenameColumn("EggGraderZoneNum", "Locations", "EggGraderTrackNum");
        // Allows one non-deleted location per grader and track number. Deleted rows and rows with
        // either value NULL are not checked.
        migrationBuilder.CreateIndex("IX_Locations_EggGraderId_EggGraderTrackNum", "Locations", ["EggGraderId", "EggGraderTrackNum"], unique: true,
            filter: "IsDeleted = 0 AND EggGraderId IS NOT NULL AND EggGraderTrackNum IS NOT NULL");
    }
}
