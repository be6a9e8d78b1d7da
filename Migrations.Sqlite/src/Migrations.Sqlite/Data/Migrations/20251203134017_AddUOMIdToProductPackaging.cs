/*
 * Adds an optional unit-of-measure reference to product packagings as an EF Core migration for
 * SQLite. Up adds a nullable UOMId column, indexes it and ties it to UOM.Id with a foreign key;
 * Down removes them in the reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251203134017_AddUOMIdToProductPackaging")]
    public partial class AddUOMIdToProductPackaging : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing packaging rows get null and need no default value.
            migrationBuilder.AddColumn<Guid>(
                name: "UOMId",
                table: "ProductPackagings",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_UOMId",
                table: "ProductPackagings",
                column: "UOMId");

            // With NoAction, deleting a UOM row does not delete referencing packagings or clear
            // their UOMId.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductPackagings_UOM_UOMId",
                table: "ProductPackagings",
                column: "UOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key and index depend on the column, so they are dropped before it.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductPackagings_UOM_UOMId",
                table: "ProductPackagings");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagings_UOMId",
                table: "ProductPackagings");

            migrationBuilder.DropColumn(
                name: "UOMId",
                table: "ProductPackagings");
        }
    }
}
