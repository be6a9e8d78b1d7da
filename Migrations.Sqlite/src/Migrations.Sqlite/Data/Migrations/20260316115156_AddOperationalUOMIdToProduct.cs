/*
 * EF Core migration that adds an optional reference from Products to the UOM table, in three
 * steps: add the OperationalUOMId column, index it, then tie it to UOM.Id with a foreign key. Down
 * undoes the same three steps in reverse order.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260316115156_AddOperationalUOMIdToProduct")]
    public partial class AddOperationalUOMIdToProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing product rows get null and need no default value.
            migrationBuilder.AddColumn<Guid>(
                name: "OperationalUOMId",
                table: "Products",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Products_OperationalUOMId",
                table: "Products",
                column: "OperationalUOMId");

            // With NoAction, deleting or changing a referenced UOM row is not cascaded to
            // Products.
            migrationBuilder.AddForeignKey(
                name: "FK_Products_UOM_OperationalUOMId",
                table: "Products",
                column: "OperationalUOMId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction,
                onUpdate: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first because it depends on the column being dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_Products_UOM_OperationalUOMId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_OperationalUOMId",
                table: "Products");

            // Dropping the column discards every stored unit reference; Up restores the column
            // with nulls only.
            migrationBuilder.DropColumn(
                name: "OperationalUOMId",
                table: "Products");
        }
    }
}
