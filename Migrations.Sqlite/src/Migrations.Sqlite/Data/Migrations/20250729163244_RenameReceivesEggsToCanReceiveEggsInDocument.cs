/*
 * Renames the Locations table's ReceivesEggs column to CanReceiveEggs in the SQLite schema, with
 * Down reversing the rename.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250729163244_RenameReceivesEggsToCanReceiveEggsInDocument")]
public partial class RenameReceivesEggsToCanReceiveEggsInDocument : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // A rename keeps the stored values, where dropping and re-adding the column would lose
        // them.
        migrationBuilder.RenameColumn(
            name: "ReceivesEggs",
            table: "Locations",
            newName: "CanReceiveEggs");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down must mirror Up exactly so that rolling back returns the old column name.
        migrationBuilder.RenameColumn(
            name: "CanReceiveEggs",
            table: "Locations",
            newName: "ReceivesEggs");
    }
}
