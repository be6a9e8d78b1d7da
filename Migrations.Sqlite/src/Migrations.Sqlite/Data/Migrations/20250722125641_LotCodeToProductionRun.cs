/*
 * Schema migration that, when applied, adds a required text LotCode column to the ProductionRuns
 * table.
 */
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable
namespace Migrations.Sqlite.Data.Migrations;

[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20250722125641_LotCodeToProductionRun")]
public partial class LotCodeToProductionRun : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // The default value fills LotCode for rows already in the table, since SQLite refuses to
        // add a NOT NULL column without one.
        migrationBuilder.AddColumn<string>(name: "LotCode", table: "ProductionRuns", nullable: false, defaultValue: "");
    }
}
