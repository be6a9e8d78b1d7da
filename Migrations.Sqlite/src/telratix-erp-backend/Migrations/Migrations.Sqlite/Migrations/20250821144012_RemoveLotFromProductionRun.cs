/*
 * Changes the SQLite schema under AppDbContext in two separate parts. Up cuts ProductionRuns loose
 * from Lots by dropping the foreign key, then its index, then the LotId column. It then links
 * DocumentLines.OriginDocumentId to Documents.Id with a new index and foreign key. Down undoes
 * each step in reverse order.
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
    [Migration("20250821144012_RemoveLotFromProductionRun")]
    public partial class RemoveLotFromProductionRun : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped before the index and column it depends on.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRuns_Lots_LotId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_LotId",
                table: "ProductionRuns");

            // Any lot values stored on production runs are discarded here, and Down cannot recover
            // them.
            migrationBuilder.DropColumn(
                name: "LotId",
                table: "ProductionRuns");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_OriginDocumentId",
                table: "DocumentLines",
                column: "OriginDocumentId");

            // No onDelete argument is given, so deleting a document is not cascaded to the lines
            // that name it as their origin.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_Documents_OriginDocumentId",
                table: "DocumentLines",
                column: "OriginDocumentId",
                principalTable: "Documents",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the DocumentLines link first, the reverse of the order in which Up adds
            // it.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_Documents_OriginDocumentId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_OriginDocumentId",
                table: "DocumentLines");

            // The column is restored as a nullable TEXT column that holds a Guid, so existing rows
            // come back with a null LotId.
            migrationBuilder.AddColumn<Guid>(
                name: "LotId",
                table: "ProductionRuns",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_LotId",
                table: "ProductionRuns",
                column: "LotId");

            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRuns_Lots_LotId",
                table: "ProductionRuns",
                column: "LotId",
                principalTable: "Lots",
                principalColumn: "Id");
        }
    }
}
