/*
 * An Entity Framework Core migration that changes a single seeded row of
 * DocumentTypeDocumentStatusMappings, found by its Id, so that the row both moves stock in and
 * moves stock out; reverting it sets both flags back to false on the same row.
 */
#nullable disable warnings

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260212001457_UpdateLPMoveStockInAndOutWhenInProgressOnDocumentTypeDocumentStatusMapping")]
    public partial class UpdateLPMoveStockInAndOutWhenInProgressOnDocumentTypeDocumentStatusMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The values array pairs with the columns array by position, so MovesStockIn gets the
            // first true and MovesStockOut the second.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("21f5c8c1-bdf1-4669-9b86-a77fcbdad9d9"),
                columns: ["MovesStockIn", "MovesStockOut"],
                values: new object[] { true, true });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This must name the same key and columns as Up, or reverting would leave this row
            // changed or alter another row.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("21f5c8c1-bdf1-4669-9b86-a77fcbdad9d9"),
                columns: ["MovesStockIn", "MovesStockOut"],
                values: new object[] { false, false });
        }
    }
}
