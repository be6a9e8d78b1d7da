/*
 * Renames the Version column to ConcurrencyVersion in the SsccSequenceCounters and
 * LotSequenceCounters tables. Up applies both renames and Down reverses them, so rolling back
 * restores the earlier column names.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20251016160020_RenameVersionToConcurrencyVersionInSsccSequenceCounterAndLotSequenceCounter")]
    /// <inheritdoc />
    public partial class RenameVersionToConcurrencyVersionInSsccSequenceCounterAndLotSequenceCounter : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps each row's stored value, where dropping and re-adding the column
            // would lose it.
            migrationBuilder.RenameColumn(
                name: "Version",
                table: "SsccSequenceCounters",
                newName: "ConcurrencyVersion");

            // Same rename on the second table, which is independent of the first.
            migrationBuilder.RenameColumn(
                name: "Version",
                table: "LotSequenceCounters",
                newName: "ConcurrencyVersion");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each rename here mirrors one in Up, with name and newName swapped.
            migrationBuilder.RenameColumn(
                name: "ConcurrencyVersion",
                table: "SsccSequenceCounters",
                newName: "Version");

            migrationBuilder.RenameColumn(
                name: "ConcurrencyVersion",
                table: "LotSequenceCounters",
                newName: "Version");
        }
    }
}
