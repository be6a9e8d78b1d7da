/*
 * Moves the one-to-one link between production batches and documents in this SQLite schema for
 * AppDbContext: the key leaves the ProductionBatches.ProductionBatchDocumentId column and goes to
 * a uniquely indexed Documents.ProductionBatchId column. It also renames
 * ProductionRunSupplies.ZonesStr to TracksStr. Up drops every affected foreign key and index
 * first, then drops or renames columns, then builds the new index and keys, because a column
 * cannot be removed while a key or index still uses it. Down undoes the same steps in mirror
 * order. EF Core applies migrations in the order of the Migration attribute id, so this runs after
 * those with earlier timestamps.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260119171947_RenameZonesStrToTracksStrInProductionRunSupply")]
    public partial class RenameZonesStrToTracksStrInProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All six foreign keys are dropped up front, but only three come back at the end of
            // Up, each with cascade delete. The two from the batch link tables to
            // ProductionBatches, and the one from ProductionBatches to Documents, are not
            // recreated.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentProductionBatches_ProductionBatches_ProductionBatchId",
                table: "DocumentProductionBatches");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionBatches_Documents_ProductionBatchDocumentId",
                table: "ProductionBatches");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunProductBatches_ProductionBatches_ProductionBatchId",
                table: "ProductionRunProductBatches");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunProductBatches_ProductionRunProducts_ProductionRunProductId",
                table: "ProductionRunProductBatches");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplyBatches_ProductionBatches_ProductionBatchId",
                table: "ProductionRunSupplyBatches");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplyBatches_ProductionRunSupplies_ProductionRunSupplyId",
                table: "ProductionRunSupplyBatches");

            // These indexes backed the link tables' keys to ProductionBatches, so after Up the
            // ProductionBatchId column in both tables has neither an index nor a foreign key.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyBatches_ProductionBatchId",
                table: "ProductionRunSupplyBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductBatches_ProductionBatchId",
                table: "ProductionRunProductBatches");

            // This must be dropped before the column below is dropped. Its uniqueness is what kept
            // each document tied to at most one batch.
            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_ProductionBatchDocumentId",
                table: "ProductionBatches");

            // The values in this column are discarded. Up copies nothing from it into
            // Documents.ProductionBatchId, so existing batch-document links are lost unless they
            // are set again.
            migrationBuilder.DropColumn(
                name: "ProductionBatchDocumentId",
                table: "ProductionBatches");

            // A rename keeps the stored strings, unlike a drop followed by an add. Code that reads
            // ZonesStr must use TracksStr once this has run.
            migrationBuilder.RenameColumn(
                name: "ZonesStr",
                table: "ProductionRunSupplies",
                newName: "TracksStr");

            // Up does not add Documents.ProductionBatchId, so that column must already exist when
            // Up runs. Because the index is unique, each batch can be referenced by at most one
            // document, and the document now holds the key.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductionBatchId",
                table: "Documents",
                column: "ProductionBatchId",
                unique: true);

            // With cascade, deleting a ProductionBatches row also deletes its
            // DocumentProductionBatches rows.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentProductionBatches_ProductionBatches_ProductionBatchId",
                table: "DocumentProductionBatches",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // No onDelete is given, so EF Core uses no action. While SQLite enforces foreign keys,
            // deleting a batch that a document still references is refused, rather than the
            // document's value being cleared.
            migrationBuilder.AddForeignKey(
                name: "FK_Documents_ProductionBatches_ProductionBatchId",
                table: "Documents",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunProductBatches_ProductionRunProducts_ProductionRunProductId",
                table: "ProductionRunProductBatches",
                column: "ProductionRunProductId",
                principalTable: "ProductionRunProducts",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // The same cascade rule applies to supplies: deleting a ProductionRunSupplies row
            // deletes its ProductionRunSupplyBatches rows.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplyBatches_ProductionRunSupplies_ProductionRunSupplyId",
                table: "ProductionRunSupplyBatches",
                column: "ProductionRunSupplyId",
                principalTable: "ProductionRunSupplies",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down first removes the four keys that Up created, so that the index and column
            // changes below can proceed.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentProductionBatches_ProductionBatches_ProductionBatchId",
                table: "DocumentProductionBatches");

            migrationBuilder.DropForeignKey(
                name: "FK_Documents_ProductionBatches_ProductionBatchId",
                table: "Documents");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunProductBatches_ProductionRunProducts_ProductionRunProductId",
                table: "ProductionRunProductBatches");

            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplyBatches_ProductionRunSupplies_ProductionRunSupplyId",
                table: "ProductionRunSupplyBatches");

            // Only the index is dropped; the Documents.ProductionBatchId column itself stays,
            // since Up did not add it.
            migrationBuilder.DropIndex(
                name: "IX_Documents_ProductionBatchId",
                table: "Documents");

            // This restores the old column name with its data intact.
            migrationBuilder.RenameColumn(
                name: "TracksStr",
                table: "ProductionRunSupplies",
                newName: "ZonesStr");

            // The column comes back nullable and empty, with the Guid stored as SQLite TEXT. The
            // links that Up discarded are not rebuilt from Documents.ProductionBatchId.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionBatchDocumentId",
                table: "ProductionBatches",
                type: "TEXT",
                nullable: true);

            // These statements recreate the indexes that Up dropped, so the keys added below have
            // their supporting indexes again.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_ProductionBatchId",
                table: "ProductionRunSupplyBatches",
                column: "ProductionBatchId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_ProductionBatchId",
                table: "ProductionRunProductBatches",
                column: "ProductionBatchId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_ProductionBatchDocumentId",
                table: "ProductionBatches",
                column: "ProductionBatchDocumentId",
                unique: true);

            // Down recreates all six original keys without an onDelete, so each uses no action,
            // and the cascade rules set by Up do not survive a rollback.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentProductionBatches_ProductionBatches_ProductionBatchId",
                table: "DocumentProductionBatches",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id");

            // This returns the one-to-one key to ProductionBatches. Every value in it starts as
            // null, since the column was just re-added.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionBatches_Documents_ProductionBatchDocumentId",
                table: "ProductionBatches",
                column: "ProductionBatchDocumentId",
                principalTable: "Documents",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunProductBatches_ProductionBatches_ProductionBatchId",
                table: "ProductionRunProductBatches",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunProductBatches_ProductionRunProducts_ProductionRunProductId",
                table: "ProductionRunProductBatches",
                column: "ProductionRunProductId",
                principalTable: "ProductionRunProducts",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplyBatches_ProductionBatches_ProductionBatchId",
                table: "ProductionRunSupplyBatches",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id");

            // After this last key, the six foreign keys and three indexes that Up removed are
            // back, but ProductionBatchDocumentId holds no data.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplyBatches_ProductionRunSupplies_ProductionRunSupplyId",
                table: "ProductionRunSupplyBatches",
                column: "ProductionRunSupplyId",
                principalTable: "ProductionRunSupplies",
                principalColumn: "Id");
        }
    }
}
