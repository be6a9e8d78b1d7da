/*
 * Adds a nullable ProductionBatchId column to Documents and backfills it from the
 * ProductionBatches rows that point at each document; Down drops the column and its copied values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using System;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations {
    [DbContext(typeof(AppDbContext))]
    [Migration("20260112124628_AddProductionBatchIdToDocument")]
    public partial class AddProductionBatchIdToDocument : Migration {

        protected override void Up(MigrationBuilder migrationBuilder) {
            // Nullable so existing rows can hold no batch; the Guid is stored as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionBatchId",
                table: "Documents",
                type: "TEXT",
                nullable: true);

            // A document no batch references keeps NULL; if several batches reference one
            // document, SQLite picks one matching Id.
            migrationBuilder.Sql(@"
                UPDATE Documents
                SET ProductionBatchId = ProductionBatches.Id
                FROM ProductionBatches
                WHERE ProductionBatches.ProductionBatchDocumentId = Documents.Id
                  AND ProductionBatches.ProductionBatchDocumentId IS NOT NULL
                  AND (ProductionBatchId IS NULL OR ProductionBatchId <> ProductionBatches.Id);
            ");
        }

        protected override void Down(MigrationBuilder migrationBuilder) {
            migrationBuilder.DropColumn(
                name: "ProductionBatchId",
                table: "Documents");

        }
    }
}
