/*
 * Adds an optional link from each production run product row to a product packaging row in SQLite,
 * and removes it again. Up adds the column, indexes it, then adds the foreign key. Down undoes
 * these steps in reverse order.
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
    [Migration("20250704090618_AddProductPackagingIdToProductionRunProduct")]
    public partial class AddProductPackagingIdToProductionRunProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Guid is stored as TEXT in SQLite. The column is nullable, so existing rows stay
            // valid with a null value and no default is needed.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductPackagingId",
                table: "ProductionRunProducts",
                type: "TEXT",
                nullable: true);

            // Indexes the new column so lookups and joins by packaging don't scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_ProductPackagingId",
                table: "ProductionRunProducts",
                column: "ProductPackagingId");

            // No onDelete is given, so the key uses EF Core's default referential action for
            // AddForeignKey.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunProducts_ProductPackagings_ProductPackagingId",
                table: "ProductionRunProducts",
                column: "ProductPackagingId",
                principalTable: "ProductPackagings",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first because it depends on the column that is dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunProducts_ProductPackagings_ProductPackagingId",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_ProductPackagingId",
                table: "ProductionRunProducts");

            // Any packaging links stored in this column are lost when it is dropped.
            migrationBuilder.DropColumn(
                name: "ProductPackagingId",
                table: "ProductionRunProducts");
        }
    }
}
