#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Common.CommonModels.DbModels.Main;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250804094731_AddTrackGroupLaneMappingStrToEggGrader")]
    public partial class AddTrackGroupLaneMappingStrToEggGrader : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Add new column
            migrationBuilder.AddColumn<string>(
                name: "TrackGroupLaneMappingStr",
                table: "EggGraders",
                type: "TEXT",
                nullable: true);
                
            // Copy data from old column to new column
            migrationBuilder.Sql(@"
                UPDATE ""EggGraders""
                SET ""TrackGroupLaneMappingStr"" = ""TrackGroupLaneMapping""");
                
            // Drop the old column after data migration
            migrationBuilder.DropColumn(
                name: "TrackGroupLaneMapping",
                table: "EggGraders");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Add back the original column
            migrationBuilder.AddColumn<string>(
                name: "TrackGroupLaneMapping",
                table: "EggGraders",
                type: "TEXT",
                maxLength: 255,
                nullable: true);
                
            // Copy data back to original column
            migrationBuilder.Sql(@"
                UPDATE ""EggGraders""
                SET ""TrackGroupLaneMapping"" = ""TrackGroupLaneMappingStr""");
                
            // Remove the new column
            migrationBuilder.DropColumn(
                name: "TrackGroupLaneMappingStr",
                table: "EggGraders");
        }
    }
}
