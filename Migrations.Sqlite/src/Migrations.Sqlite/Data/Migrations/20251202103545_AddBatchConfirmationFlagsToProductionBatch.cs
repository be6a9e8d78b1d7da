/*
 * An Entity Framework Core migration for SQLite that adds three non-null boolean flag columns to
 * the ProductionBatches table, one each for byproducts, finished goods and waste. Up adds them;
 * Down removes the same three columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251202103545_AddBatchConfirmationFlagsToProductionBatch")]
    public partial class AddBatchConfirmationFlagsToProductionBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no native boolean type, so the flag is stored as an INTEGER holding 0 or
            // 1. The false default gives existing rows a value, which a NOT NULL column added to a
            // populated table needs.
            migrationBuilder.AddColumn<bool>(
                name: "ByproductsConfirmed",
                table: "ProductionBatches",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // Same shape as the byproducts flag, so existing batches start unconfirmed.
            migrationBuilder.AddColumn<bool>(
                name: "FinishedGoodsConfirmed",
                table: "ProductionBatches",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "WasteConfirmed",
                table: "ProductionBatches",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored confirmation value; re-applying Up resets all
            // three flags to false.
            migrationBuilder.DropColumn(
                name: "ByproductsConfirmed",
                table: "ProductionBatches");

            migrationBuilder.DropColumn(
                name: "FinishedGoodsConfirmed",
                table: "ProductionBatches");

            migrationBuilder.DropColumn(
                name: "WasteConfirmed",
                table: "ProductionBatches");
        }
    }
}
