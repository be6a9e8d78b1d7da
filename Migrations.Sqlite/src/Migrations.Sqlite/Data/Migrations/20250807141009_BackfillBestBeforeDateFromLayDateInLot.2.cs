/*
 * Runs raw SQLite SQL against the Lots table: applying it fills empty best-before dates from each
 * lot's lay date plus its day count, and rolling it back clears best-before dates on lots lacking
 * either input.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250807141009_BackfillBestBeforeDateFromLayDateInLot")]
    public partial class BackfillBestBeforeDateFromLayDateInLot : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The day count is concatenated into a SQLite date modifier, so 28 becomes '+28 days';
            // rows already holding a date are left unchanged.
            migrationBuilder.Sql(@"
UPDATE Lots
SET BestBeforeDate = DATE(LayDate, '+' || BestBeforeDays || ' days')
WHERE BestBeforeDate IS NULL
  AND LayDate IS NOT NULL
  AND BestBeforeDays IS NOT NULL;
");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only rows missing a lay date or day count are cleared.
            migrationBuilder.Sql(@"
UPDATE Lots
SET BestBeforeDate = NULL
WHERE LayDate IS NULL OR BestBeforeDays IS NULL;
");
        }
    }
}
