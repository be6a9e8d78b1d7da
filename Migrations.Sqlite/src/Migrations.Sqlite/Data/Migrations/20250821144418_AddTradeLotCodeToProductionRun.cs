/*
 * An Entity Framework Core migration adds a required text column, TradeLotCode, to the
 * ProductionRuns table when applied to the database.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250821144418_AddTradeLotCodeToProductionRun")]
    public partial class AddTradeLotCodeToProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default value fills it in for rows that
            // already exist when the migration runs.
            migrationBuilder.AddColumn<string>(name: "TradeLotCode", table: "ProductionRuns", nullable: false, defaultValue: "");
        }
    }
}
