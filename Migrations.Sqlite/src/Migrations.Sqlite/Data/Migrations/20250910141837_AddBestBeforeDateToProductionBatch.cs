/*
 * Adds a nullable BestBeforeDate column to the ProductionBatches table in SQLite when applied, and
 * removes it when rolled back.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250910141837_AddBestBeforeDateToProductionBatch")]
    /// <inheritdoc />
    public partial class AddBestBeforeDateToProductionBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null and need no default; SQLite has no date type, so
            // the DateTime is stored as TEXT.
            migrationBuilder.AddColumn<DateTime>(
                name: "BestBeforeDate",
                table: "ProductionBatches",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes any best-before dates already stored.
            migrationBuilder.DropColumn(
                name: "BestBeforeDate",
                table: "ProductionBatches");
        }
    }
}
