/*
 * Removes the optional ProductionBatchId link from DocumentLines to ProductionBatches on a SQLite
 * database, and puts it back on rollback. Up drops the foreign key, then its index, then the
 * column. Down rebuilds them in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250911102641_RemoveProductionBatchIdFromDocumentLine")]
    public partial class RemoveProductionBatchIdFromDocumentLine : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key and the index both depend on the column, so they are dropped before
            // it.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_ProductionBatches_ProductionBatchId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_ProductionBatchId",
                table: "DocumentLines");

            // Any stored batch ids are lost here, and Down cannot restore them.
            migrationBuilder.DropColumn(
                name: "ProductionBatchId",
                table: "DocumentLines");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is nullable so existing rows can take null, and the Guid is stored as
            // SQLite TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionBatchId",
                table: "DocumentLines",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_ProductionBatchId",
                table: "DocumentLines",
                column: "ProductionBatchId");

            // The key is added last, once the column and index exist, and it sets no delete
            // behaviour.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_ProductionBatches_ProductionBatchId",
                table: "DocumentLines",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id");
        }
    }
}
