/*
 * Schema migration that gives production run products an optional link to a document. Up adds a
 * nullable key column, indexes it and ties it to Documents by a foreign key. Down removes those
 * three in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(global::Shared.Data.DbContexts.AppDbContext))]
[Migration("20250804140207_AddProductionOrderDocumentIdToProductionRunProduct")]
public partial class AddProductionOrderDocumentIdToProductionRunProduct : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {

        // Nullable, so existing rows take null and need no default value; SQLite stores the Guid
        // as TEXT.
        migrationBuilder.AddColumn<Guid>(
            name: "ProductionOrderDocumentId",
            table: "ProductionRunProducts",
            type: "TEXT",
            nullable: true);

        // Indexes the new key column for lookups and joins on it.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_ProductionOrderDocumentId",
            table: "ProductionRunProducts",
            column: "ProductionOrderDocumentId");

        migrationBuilder.AddForeignKey(
            name: "FK_ProductionRunProducts_Documents_ProductionOrderDocumentId",
            table: "ProductionRunProducts",
            column: "ProductionOrderDocumentId",
            principalTable: "Documents",
            principalColumn: "Id");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {

        // Drops the foreign key first, since it references the column that is dropped last.
        migrationBuilder.DropForeignKey(
            name: "FK_ProductionRunProducts_Documents_ProductionOrderDocumentId",
            table: "ProductionRunProducts");

        migrationBuilder.DropIndex(
            name: "IX_ProductionRunProducts_ProductionOrderDocumentId",
            table: "ProductionRunProducts");

        migrationBuilder.DropColumn(
            name: "ProductionOrderDocumentId",
            table: "ProductionRunProducts");
    }
}
