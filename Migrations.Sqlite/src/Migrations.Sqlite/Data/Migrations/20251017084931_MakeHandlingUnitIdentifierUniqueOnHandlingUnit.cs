/*
 * Runs a SQLite schema migration for AppDbContext. Up first marks surplus live HandlingUnits rows
 * as deleted, keeping the row with the lowest rowid for each duplicated HandlingUnitIdentifier. It
 * then adds three SequenceCounters indexes and a unique HandlingUnitIdentifier index limited to
 * rows where IsDeleted = 0. The cleanup has to run before that index, because a unique index
 * cannot be created over live duplicates. Down drops the four indexes, and rows that Up marked
 * deleted stay marked.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251017084931_MakeHandlingUnitIdentifierUniqueOnHandlingUnit")]
    /// <inheritdoc />
    public partial class MakeHandlingUnitIdentifierUniqueOnHandlingUnit : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Remove duplicates
            migrationBuilder.Sql(@"
                update HandlingUnits set IsDeleted = 1 where IsDeleted = 0 and rowid not in (
                    SELECT MIN(rowid)
                    FROM HandlingUnits
                    WHERE IsDeleted = 0
                    GROUP BY HandlingUnitIdentifier
                ) and HandlingUnitIdentifier in (
                    SELECT HandlingUnitIdentifier
                    FROM HandlingUnits
                    WHERE IsDeleted = 0
                    GROUP BY HandlingUnitIdentifier
                    HAVING COUNT(*) > 1
                )
            ");

            // No changes to SequenceCounter - just create the index
            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_IsDeleted",
                table: "SequenceCounters",
                column: "IsDeleted");

            // Uniqueness applies to live rows only: two rows may share a ScopeKeyHash if at least
            // one has IsDeleted = 1, but two live rows with the same hash are rejected. Up removes
            // no duplicates here, so the table must already hold at most one live row per hash.
            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_ScopeKeyHash",
                table: "SequenceCounters",
                column: "ScopeKeyHash",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_UpdatedAt",
                table: "SequenceCounters",
                column: "UpdatedAt");

            // HandlingUnits has a new unique index
            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_HandlingUnitIdentifier",
                table: "HandlingUnits",
                column: "HandlingUnitIdentifier",
                unique: true,
                filter: "IsDeleted = 0");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No changes to SequenceCounter - just drop the index
            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_IsDeleted",
                table: "SequenceCounters");

            // This drop lifts the one-live-row-per-hash rule that Up added.
            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_ScopeKeyHash",
                table: "SequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_UpdatedAt",
                table: "SequenceCounters");

            // HandlingUnits no longer has a unique index
            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_HandlingUnitIdentifier",
                table: "HandlingUnits");
        }
    }
}
