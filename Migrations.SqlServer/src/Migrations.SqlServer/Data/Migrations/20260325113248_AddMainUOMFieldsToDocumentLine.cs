/*
 * Adds three unit-of-measure columns to DocumentLines, links the id column to UOM, and backfills
 * every row already in the table. Up creates the columns, then the index and foreign key, and only
 * then runs the SQL update, because the update writes to the new columns. Down undoes these steps
 * in reverse, and the backfilled values are lost.
 */
using Microsoft.EntityFrameworkCore.Metadata;

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Migrations.SqlServer.Data;
using Shared.Data;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260325113248_AddMainUOMFieldsToDocumentLine")]
    public partial class AddMainUOMFieldsToDocumentLine : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so the column can be added to a populated table, and a line whose
            // ProductId matches no product stays null after the backfill.
            migrationBuilder.AddColumn<Guid>(
                name: "MainUOMId",
                table: "DocumentLines",
                type: "uniqueidentifier",
                nullable: true);

            // The default of 0 lets a non-null column be added to rows that already exist. The
            // update below then overwrites it.
            migrationBuilder.AddColumn<decimal>(
                name: "MainUOMQuantity",
                table: "DocumentLines",
                type: "NUMERIC(18,6)",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "UOMToMainFactor",
                table: "DocumentLines",
                type: "NUMERIC(18,6)",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_MainUOMId",
                table: "DocumentLines",
                column: "MainUOMId");

            // NoAction means the database refuses to delete a UOM row that a line still
            // references.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_UOM_MainUOMId",
                table: "DocumentLines",
                column: "MainUOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            // Example: Quantity 10 and UOMFactor 12 on a product whose UOM Factor is 6 gives
            // MainUOMQuantity 10*12/6 = 20. With no product or UOM match, the divisor falls back
            // to 1, giving 120. UOMToMainFactor takes ToBaseFactor from the non-deleted
            // ProductUoms row for that product and the line's UOMId, or 1 when there is none.
            migrationBuilder.Sql(@"
                UPDATE DocumentLines
                SET
                    MainUOMId = (
                        SELECT p.UOMId
                        FROM Products AS p
                        WHERE p.Id = DocumentLines.ProductId
                    ),
                    MainUOMQuantity = Quantity * UOMFactor / COALESCE((
                        SELECT u.Factor
                        FROM Products AS p
                        JOIN UOM AS u
                          ON u.Id = p.UOMId
                        WHERE p.Id = DocumentLines.ProductId
                    ), 1),
                    UOMToMainFactor = COALESCE((
                        SELECT pu.ToBaseFactor
                        FROM ProductUoms AS pu
                        WHERE pu.IsDeleted = 0
                        AND pu.ProductId = DocumentLines.ProductId
                        AND pu.UOMId = DocumentLines.UOMId
                    ), 1)
            ");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first, since it depends on the MainUOMId column.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_UOM_MainUOMId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_MainUOMId",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "MainUOMId",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "MainUOMQuantity",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "UOMToMainFactor",
                table: "DocumentLines");
        }
    }
}
