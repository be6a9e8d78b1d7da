/*
 * Adds indexes and foreign-key constraints on the ProductionBatchId column of the DocumentLines
 * and DocumentLineAllocations tables, linking both to ProductionBatches.Id. Entity Framework Core
 * applies Up when migrating forward and Down when rolling back, and Down removes exactly the four
 * objects Up creates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250905145940_AddMissingProductionBatchIdIndexes")]
public partial class AddMissingProductionBatchIdIndexes : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Indexes each ProductionBatchId column so that finding the lines or allocations of one
        // batch does not scan the whole table.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_ProductionBatchId",
            table: "DocumentLines",
            column: "ProductionBatchId");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_ProductionBatchId",
            table: "DocumentLineAllocations",
            column: "ProductionBatchId");

        // NoAction adds no cascade, so deleting a production batch that a line or allocation still
        // references fails rather than removing or nulling those rows.
        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_ProductionBatches_ProductionBatchId",
            table: "DocumentLineAllocations",
            column: "ProductionBatchId",
            principalTable: "ProductionBatches",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);

        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLines_ProductionBatches_ProductionBatchId",
            table: "DocumentLines",
            column: "ProductionBatchId",
            principalTable: "ProductionBatches",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Undoes Up in reverse order, dropping the constraints before the indexes on the same
        // columns.
        migrationBuilder.DropForeignKey(
            name: "FK_DocumentLineAllocations_ProductionBatches_ProductionBatchId",
            table: "DocumentLineAllocations");

        migrationBuilder.DropForeignKey(
            name: "FK_DocumentLines_ProductionBatches_ProductionBatchId",
            table: "DocumentLines");

        migrationBuilder.DropIndex(
            name: "IX_DocumentLines_ProductionBatchId",
            table: "DocumentLines");

        migrationBuilder.DropIndex(
            name: "IX_DocumentLineAllocations_ProductionBatchId",
            table: "DocumentLineAllocations");
    }
}
