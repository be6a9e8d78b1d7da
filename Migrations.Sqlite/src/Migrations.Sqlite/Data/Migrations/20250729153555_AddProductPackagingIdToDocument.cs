/*
 * Links each Document to an optional product packaging as an EF Core schema migration. Up adds a
 * nullable ProductPackagingId column to Documents, indexes it and adds a foreign key to
 * ProductPackagings.Id. Down removes these in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250729153555_AddProductPackagingIdToDocument")]
    public partial class AddProductPackagingIdToDocument : Migration
    {
        /// <summary>
        /// The order matters here: the column must exist before the index and the foreign key can
        /// reference it.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Guid is stored as TEXT in SQLite and is nullable, so existing documents keep a
            // null value.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductPackagingId",
                table: "Documents",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductPackagingId",
                table: "Documents",
                column: "ProductPackagingId");

            migrationBuilder.AddForeignKey(
                name: "FK_Documents_ProductPackagings_ProductPackagingId",
                table: "Documents",
                column: "ProductPackagingId",
                principalTable: "ProductPackagings",
                principalColumn: "Id");
        }

        /// <summary>
        /// The foreign key is dropped before the index and column it depends on.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Documents_ProductPackagings_ProductPackagingId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_ProductPackagingId",
                table: "Documents");

            migrationBuilder.DropColumn(
                name: "ProductPackagingId",
                table: "Documents");
        }
    }
}
