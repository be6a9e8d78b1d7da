/*
 * Renames the SequenceNumber column of the LotSequenceCounters table to NextNumber when applied,
 * and renames it back when rolled back; only the name changes, so the stored values are kept.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

#pragma warning disable CA1861

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250904140721_RenameSequenceNumberToNextNumberInLotSequenceCounter")]
public partial class RenameSequenceNumberToNextNumberInLotSequenceCounter : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.RenameColumn(
            name: "SequenceNumber",
            table: "LotSequenceCounters",
            newName: "NextNumber");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The names are swapped relative to Up, so reverting restores exactly the column name that
        // Up started from.
        migrationBuilder.RenameColumn(
            name: "NextNumber",
            table: "LotSequenceCounters",
            newName: "SequenceNumber");
    }
}
