/*
 * Schema migration for the SQLite store that drops the ProductionLotCode column from the Documents
 * table in Up and re-creates it in Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable


namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20250911093156_RemoveProductionLotIdAndProductionLotCodeFromDocument")]
public partial class RemoveProductionLotIdAndProductionLotCodeFromDocument : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards its stored values, so Down can bring back the column but
        // not its former contents.
        migrationBuilder.DropColumn(
            name: "ProductionLotCode",
            table: "Documents");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Re-added as a non-nullable TEXT column, so a default value is needed to fill the rows
        // that already exist.
        migrationBuilder.AddColumn<string>(
            name: "ProductionLotCode",
            table: "Documents",
            type: "TEXT",
            nullable: false,
            defaultValue: "");
    }
}
