/*
 * EF Core migration for AppDbContext that deletes the SSCCSequenceCounters table when applied,
 * identified by its timestamped migration id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251111112657_RemoveSsccSequenceCounter")]
public partial class RemoveSsccSequenceCounter : Migration
{
    /// <summary>
    /// Runs when the database is migrated forward past this migration.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also discards every row it held.
        migrationBuilder.DropTable(
            name: "SSCCSequenceCounters");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
