/*
 * Adds an optional link from each production run product row to a product packaging row in the
 * SQLite schema, and removes it again on rollback. Up creates the column, then indexes it, then
 * constrains it as a foreign key. Down undoes these steps in reverse order, so nothing is dropped
 * while something else still depends on it.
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
    [Migration("20251217104440_AddNextProductPackagingIdToProductionRunProduct")]
    public partial class AddNextProductPackagingIdToProductionRunProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Guid is stored as SQLite TEXT. The column is nullable, so existing rows get null
            // and need no default value.
            migrationBuilder.AddColumn<Guid>(
                name: "NextProductPackagingId",
                table: "ProductionRunProducts",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_NextProductPackagingId",
                table: "ProductionRunProducts",
                column: "NextProductPackagingId");

            // A null value satisfies the constraint, so rows without a next packaging stay valid.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunProducts_ProductPackagings_NextProductPackagingId",
                table: "ProductionRunProducts",
                column: "NextProductPackagingId",
                principalTable: "ProductPackagings",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first because the constraint depends on the column removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunProducts_ProductPackagings_NextProductPackagingId",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_NextProductPackagingId",
                table: "ProductionRunProducts");

            // Any stored packaging links are lost when the column is dropped.
            migrationBuilder.DropColumn(
                name: "NextProductPackagingId",
                table: "ProductionRunProducts");
        }
    }
}
