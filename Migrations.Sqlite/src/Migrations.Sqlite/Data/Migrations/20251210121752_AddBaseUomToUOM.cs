/*
 * Adds a nullable self-reference to the UOM table so a row can name another UOM row as its base,
 * and removes it again. Up adds the column, indexes it, then links it to UOM.Id. Down undoes these
 * steps in reverse order.
 */
using System;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251210121752_AddBaseUomToUOM")]
    public partial class AddBaseUomToUOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows stay valid with no base, and the Guid is stored as SQLite
            // TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "BaseUomId",
                table: "UOM",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_UOM_BaseUomId",
                table: "UOM",
                column: "BaseUomId");

            // NoAction means deleting a referenced UOM is neither cascaded nor set to null on the
            // rows pointing at it.
            migrationBuilder.AddForeignKey(
                name: "FK_UOM_UOM_BaseUomId",
                table: "UOM",
                column: "BaseUomId",
                principalTable: "UOM",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key is dropped before the index and column because it depends on them.
            migrationBuilder.DropForeignKey(
                name: "FK_UOM_UOM_BaseUomId",
                table: "UOM");

            migrationBuilder.DropIndex(
                name: "IX_UOM_BaseUomId",
                table: "UOM");

            migrationBuilder.DropColumn(
                name: "BaseUomId",
                table: "UOM");
        }
    }
}
