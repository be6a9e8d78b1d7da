using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>The SQLite migration of the same id, which the SQL Server set lacks and the later SQL Server migrations rest on.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260127102820_RemoveVirtualLocationIdFromEggGrader")]
public partial class RemoveVirtualLocationIdFromEggGrader : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // SQL Server won't drop a column that a foreign key or index still uses, so both go first.
        // The grader locations remain in Locations.
        migrationBuilder.DropForeignKey("FK_EggGraders_Locations_VirtualLocationId", "EggGraders");
        migrationBuilder.DropIndex("IX_EggGraders_VirtualLocationId", "EggGraders");
        migrationBuilder.DropColumn("VirtualLocationId", "EggGraders");
    }
}
