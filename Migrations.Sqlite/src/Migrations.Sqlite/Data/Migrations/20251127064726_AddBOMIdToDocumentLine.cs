/*
 * Adds an optional link from each document line to a BOM: Up adds a nullable BOMId column, indexes
 * it, then makes it a foreign key to BOMs.Id, and Down undoes these steps in reverse order.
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
    [Migration("20251127064726_AddBOMIdToDocumentLine")]
    public partial class AddBOMIdToDocumentLine : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null and need no default; SQLite keeps the Guid as
            // TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "BOMId",
                table: "DocumentLines",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_BOMId",
                table: "DocumentLines",
                column: "BOMId");

            // NoAction cascades nothing, so deleting a BOM that lines still reference is refused
            // rather than clearing or removing those lines.
            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_BOMs_BOMId",
                table: "DocumentLines",
                column: "BOMId",
                principalTable: "BOMs",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down runs in reverse order of Up, so no key or index still refers to BOMId when the
            // column is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_DocumentLines_BOMs_BOMId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_BOMId",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "BOMId",
                table: "DocumentLines");
        }
    }
}
