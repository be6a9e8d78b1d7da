/*
 * Migrates the SQLite schema for the LotSequenceCounters table: Up adds a Version integer column
 * and a unique index on the production-date, packing-center and series triple, and Down removes
 * both in reverse order.
 */
#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;

    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250904141509_AddVersionToLotSequenceCounter")]
    public partial class AddVersionToLotSequenceCounter : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a default value and receive 0.
            migrationBuilder.AddColumn<int>(
                name: "Version",
                table: "LotSequenceCounters",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // The filter applies uniqueness only to rows with IsDeleted = 0, so soft-deleted rows
            // may share a triple. Creating the index fails if live rows already duplicate one.
            migrationBuilder.CreateIndex(
                name: "IX_LotSequenceCounters_ProductionDate_PackingCenterLocationId_SeriesId",
                table: "LotSequenceCounters",
                columns: new[] { "ProductionDate", "PackingCenterLocationId", "SeriesId" },
                unique: true,
                filter: "IsDeleted = 0");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes the index before the column, mirroring Up in reverse.
            migrationBuilder.DropIndex(
                name: "IX_LotSequenceCounters_ProductionDate_PackingCenterLocationId_SeriesId",
                table: "LotSequenceCounters");

            // Any stored Version values are discarded.
            migrationBuilder.DropColumn(
                name: "Version",
                table: "LotSequenceCounters");
        }
    }
}
