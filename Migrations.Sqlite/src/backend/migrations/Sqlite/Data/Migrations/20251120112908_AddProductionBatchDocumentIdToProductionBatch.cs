/*
 * Adds to SQLite an optional link from each production batch to one row in Documents, and removes
 * it again on rollback. Up creates the column, then a unique index on it, then the foreign key.
 * Down drops them in the reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof (AppDbContext))]
    [Migration("20251120112908_AddProductionBatchDocumentIdToProductionBatch")]
    public partial class AddProductionBatchDocumentIdToProductionBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Guid is stored as TEXT in SQLite, and the column is nullable, so existing
            // batches simply get null and need no backfill.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionBatchDocumentId",
                table: "ProductionBatches",
                type: "TEXT",
                nullable: true);

            // Being unique, this index lets a document be linked from at most one batch, while
            // SQLite still allows many rows to hold null.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_ProductionBatchDocumentId",
                table: "ProductionBatches",
                column: "ProductionBatchDocumentId",
                unique: true);

            // No onDelete is passed, so the referential action defaults to NoAction.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionBatches_Documents_ProductionBatchDocumentId",
                table: "ProductionBatches",
                column: "ProductionBatchDocumentId",
                principalTable: "Documents",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first because it depends on the index and column removed
            // after it.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionBatches_Documents_ProductionBatchDocumentId",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_ProductionBatchDocumentId",
                table: "ProductionBatches");

            // Dropping the column discards every stored batch-to-document link.
            migrationBuilder.DropColumn(
                name: "ProductionBatchDocumentId",
                table: "ProductionBatches");
        }
    }
}
