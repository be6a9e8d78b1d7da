/*
 * Adds an optional product-packaging reference to both document lines and their allocations, then
 * reverses that change on rollback. Up adds a nullable GUID column stored as TEXT to each table,
 * indexes it, and ties it to ProductPackagings.Id. Down removes the same pieces in reverse order:
 * foreign keys, then indexes, then columns.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711115522_AddProductPackagingIdToDocumentLineAndDocumentLineAllocation")]
    public partial class AddProductPackagingIdToDocumentLineAndDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows get null and no default value or data
            // backfill is needed.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductPackagingId",
                table: "DocumentLines",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "ProductPackagingId",
                table: "DocumentLineAllocations",
                type: "TEXT",
                nullable: true);

            // Indexing each new foreign-key column keeps lookups of lines by packaging, and the
            // database's referential checks against these columns, from scanning whole tables.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_ProductPackagingId",
                table: "DocumentLines",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_ProductPackagingId",
                table: "DocumentLineAllocations",
                column: "ProductPackagingId");

            // NoAction means deleting a packaging that lines still reference is neither cascaded
            // nor nulled, so that referencing row must be cleared first. SQLite cannot add a
            // constraint to an existing table in place, so EF Core rebuilds the table for this
            // step.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_ProductPackagings_ProductPackagingId",
                table: "DocumentLineAllocations",
                column: "ProductPackagingId",
                principalTable: "ProductPackagings",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_ProductPackagings_ProductPackagingId",
                table: "DocumentLines",
                column: "ProductPackagingId",
                principalTable: "ProductPackagings",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Constraints are dropped first because the indexes and columns below cannot be
            // removed while a foreign key still depends on them.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLineAllocations_ProductPackagings_ProductPackagingId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_ProductPackagings_ProductPackagingId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_ProductPackagingId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_ProductPackagingId",
                table: "DocumentLineAllocations");

            // Dropping the columns discards any packaging links stored since Up ran.
            migrationBuilder.DropColumn(
                name: "ProductPackagingId",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "ProductPackagingId",
                table: "DocumentLineAllocations");
        }
    }
}
