/*
 * Adds a required integer LotSequenceNumber column to the ProductionRuns table when applied, and
 * removes it when the migration is rolled back.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250821150649_AddLotSequenceNumberToProductionRun")]
    public partial class AddLotSequenceNumberToProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite needs a default to add a NOT NULL column to a table that may already have
            // rows, so existing production runs get 0.
            migrationBuilder.AddColumn<int>(
                name: "LotSequenceNumber",
                table: "ProductionRuns",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored lot sequence number.
            migrationBuilder.DropColumn(
                name: "LotSequenceNumber",
                table: "ProductionRuns");
        }
    }
}
