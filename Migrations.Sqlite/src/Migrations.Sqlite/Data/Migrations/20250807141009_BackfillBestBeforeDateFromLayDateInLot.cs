/*
 * Fills each lot's missing best-before date with its lay date plus 28 days, only for rows where a
 * lay date exists.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250807141009_BackfillBestBeforeDateFromLayDateInLot")]
public partial class BackfillBestBeforeDateFromLayDateInLot : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // SQLite's DATE returns 'YYYY-MM-DD' text without a time, so a lay date of 2025-01-10
        // becomes 2025-02-07; rows that already have a best-before date are left unchanged.
        migrationBuilder.Sql(@"
                UPDATE Lots
                SET BestBeforeDate = DATE(LayDate, '+28 days')
                WHERE BestBeforeDate IS NULL
                  AND LayDate IS NOT NULL;
            ");
    }

    /// <summary>
    /// Rolling back keeps the backfilled dates.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // No-op for backfill
    }
}
