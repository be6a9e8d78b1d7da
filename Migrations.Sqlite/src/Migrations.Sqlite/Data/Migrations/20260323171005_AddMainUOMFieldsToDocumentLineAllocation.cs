/*
 * Adds main-unit fields to the DocumentLineAllocations and PackagingMaterialAllocations tables and
 * fills them for existing rows. Up drops the UOMId foreign keys and adds a nullable MainUOMId plus
 * two non-null decimal columns to each table. It then indexes MainUOMId and links both UOM columns
 * to UOM.Id with no delete action. Last, it runs one UPDATE per table that backfills the new
 * columns from Products, UOM and ProductUoms. Down removes the new keys, indexes and columns and
 * restores the UOMId keys with cascading delete.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260323171005_AddMainUOMFieldsToDocumentLineAllocation")]
    public partial class AddMainUOMFieldsToDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The UOMId keys are dropped here and re-added further down with NoAction instead of
            // the Cascade rule that Down restores, so a deleted UOM row no longer cascades to
            // allocations that reference it.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLineAllocations_UOM_UOMId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropForeignKey(
                name: "FK_PackagingMaterialAllocations_UOM_UOMId",
                table: "PackagingMaterialAllocations");

            // Nullable, which the backfill relies on: a row whose ProductId matches no product
            // gets null here.
            migrationBuilder.AddColumn<Guid>(
                name: "MainUOMId",
                table: "PackagingMaterialAllocations",
                type: "TEXT",
                nullable: true);

            // Precision 18 and scale 6 keep six decimal places. The 0 default fills existing rows
            // only until the UPDATE at the end of Up rewrites every row.
            migrationBuilder.AddColumn<decimal>(
                name: "MainUOMQuantity",
                table: "PackagingMaterialAllocations",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "UOMToMainFactor",
                table: "PackagingMaterialAllocations",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<Guid>(
                name: "MainUOMId",
                table: "DocumentLineAllocations",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<decimal>(
                name: "MainUOMQuantity",
                table: "DocumentLineAllocations",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "UOMToMainFactor",
                table: "DocumentLineAllocations",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // Each MainUOMId column gets its own index, and Down drops it before dropping the
            // column.
            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_MainUOMId",
                table: "PackagingMaterialAllocations",
                column: "MainUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_MainUOMId",
                table: "DocumentLineAllocations",
                column: "MainUOMId");

            // MainUOMId and UOMId both point at UOM.Id with NoAction, so removing a UOM row is not
            // cascaded to allocations.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_UOM_MainUOMId",
                table: "DocumentLineAllocations",
                column: "MainUOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_UOM_UOMId",
                table: "DocumentLineAllocations",
                column: "UOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_PackagingMaterialAllocations_UOM_MainUOMId",
                table: "PackagingMaterialAllocations",
                column: "MainUOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_PackagingMaterialAllocations_UOM_UOMId",
                table: "PackagingMaterialAllocations",
                column: "UOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            // Both tables share the column names used below, so one UPDATE text serves both. Only
            // the table name, taken from this fixed array, changes.
            foreach (var table in new[] { "DocumentLineAllocations", "PackagingMaterialAllocations" })
            {
                // With no WHERE clause, every row is set. MainUOMId copies the product's UOMId.
                // MainUOMQuantity multiplies Quantity by the row's UOMFactor and divides by the
                // main UOM's Factor, using 1 when the lookup yields no row or a null Factor. For
                // example, Quantity 2, UOMFactor 6 and main Factor 3 give 2 * 6 / 3 = 4.
                // UOMToMainFactor takes ToBaseFactor from the non-deleted ProductUoms row for this
                // product and unit, or 1 when none exists.
                migrationBuilder.Sql($"""

                UPDATE {table}
                SET
                    MainUOMId = (
                        SELECT p.UOMId
                        FROM Products AS p
                        WHERE p.Id = {table}.ProductId
                    ),
                    MainUOMQuantity = Quantity * UOMFactor / COALESCE((
                        SELECT u.Factor
                        FROM Products AS p
                        JOIN UOM AS u
                          ON u.Id = p.UOMId
                        WHERE p.Id = {table}.ProductId
                    ), 1),
                    UOMToMainFactor = COALESCE((
                        SELECT pu.ToBaseFactor
                        FROM ProductUoms AS pu
                        WHERE pu.IsDeleted = 0
                        AND pu.ProductId = {table}.ProductId
                        AND pu.UOMId = {table}.UOMId
                    ), 1)
                """);
            }
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // All four keys go first, because the MainUOMId columns are dropped below and the
            // UOMId keys are rebuilt with Cascade at the end.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLineAllocations_UOM_MainUOMId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLineAllocations_UOM_UOMId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropForeignKey(
                name: "FK_PackagingMaterialAllocations_UOM_MainUOMId",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropForeignKey(
                name: "FK_PackagingMaterialAllocations_UOM_UOMId",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropIndex(
                name: "IX_PackagingMaterialAllocations_MainUOMId",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_MainUOMId",
                table: "DocumentLineAllocations");

            // Dropping these columns discards the backfilled values; running Up again recomputes
            // them from the current Products, UOM and ProductUoms data.
            migrationBuilder.DropColumn(
                name: "MainUOMId",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropColumn(
                name: "MainUOMQuantity",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropColumn(
                name: "UOMToMainFactor",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropColumn(
                name: "MainUOMId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "MainUOMQuantity",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "UOMToMainFactor",
                table: "DocumentLineAllocations");

            // Re-creates the UOMId keys with Cascade, the delete rule that Up replaced with
            // NoAction.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_UOM_UOMId",
                table: "DocumentLineAllocations",
                column: "UOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_PackagingMaterialAllocations_UOM_UOMId",
                table: "PackagingMaterialAllocations",
                column: "UOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
