using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>The SQLite migration of the same id, which the SQL Server set lacks and the later SQL Server migrations rest on.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20251006153927_AddVirtualLocationIdToEggGrader")]
public partial class AddVirtualLocationIdToEggGrader : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable so existing graders stay valid until the backfill that follows fills it. The
        // index and key come after the column because both need it to exist.
        migrationBuilder.AddColumn<Guid>("VirtualLocationId", "EggGraders", "uniqueidentifier", nullable: true);
        migrationBuilder.CreateIndex("IX_EggGraders_VirtualLocationId", "EggGraders", "VirtualLocationId");
        migrationBuilder.AddForeignKey("FK_EggGraders_Locations_VirtualLocationId", "EggGraders", "VirtualLocationId", "Locations", principalColumn: "Id");
    }
}
