/*
 * EF Core migration that adds a required text column, TradeLotCode, to ProductionBatches on
 * upgrade and drops it on rollback; the attributes bind it to AppDbContext and its timestamped id
 * orders it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Migration("20250908110913_AddTradeLotCodeToProductionBatch")]
public partial class AddTradeLotCodeToProductionBatch : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Because the column is non-nullable, the default supplies a value for rows already in the
        // table.
        migrationBuilder.AddColumn<string>(
            name: "TradeLotCode",
            table: "ProductionBatches",
            type: "TEXT",
            nullable: false,
            defaultValue: "");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the column discards any stored codes, and running Up again restores only the
        // default.
        migrationBuilder.DropColumn(
            name: "TradeLotCode",
            table: "ProductionBatches");
    }
}
