/*
 * Adds an optional link from each Documents row to a row in EggGraders, and removes it again on
 * rollback. Up creates the column, then its index, then the foreign key; Down undoes these in
 * reverse order, so the key is gone before its column is dropped.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250910092528_AddEggGraderIdToDocument")]
    public partial class AddEggGraderIdToDocument : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing Documents rows stay valid without a grader; the Guid is stored
            // as SQLite TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "EggGraderId",
                table: "Documents",
                type: "TEXT",
                nullable: true);

            // Indexes the new column so lookups of documents by grader need no full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_EggGraderId",
                table: "Documents",
                column: "EggGraderId");

            // Points the column at EggGraders.Id, so it must exist first.
            migrationBuilder.AddForeignKey(
                name: "FK_Documents_EggGraders_EggGraderId",
                table: "Documents",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Documents_EggGraders_EggGraderId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_EggGraderId",
                table: "Documents");

            // Runs last, after the key and index that reference this column are removed.
            migrationBuilder.DropColumn(
                name: "EggGraderId",
                table: "Documents");
        }
    }
}
