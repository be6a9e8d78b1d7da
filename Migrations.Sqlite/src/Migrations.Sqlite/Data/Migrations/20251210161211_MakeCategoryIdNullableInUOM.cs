/*
 * Changes the UOM table's CategoryId column from required to optional, keeping its link to
 * UOMCategory. Up and Down follow the same order: drop the foreign key, alter the column, then add
 * the key back. This lets the constraint be rebuilt around the new column definition.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;


#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251210161211_MakeCategoryIdNullableInUOM")]
    /// <inheritdoc />
    public partial class MakeCategoryIdNullableInUOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key must be dropped before the column change, so that the later AddForeignKey is
            // not a duplicate name.
            migrationBuilder.DropForeignKey(
                name: "FK_UOM_UOMCategory_CategoryId",
                table: "UOM");

            migrationBuilder.AlterColumn<Guid>(
                name: "CategoryId",
                table: "UOM",
                type: "TEXT",
                nullable: true,
                oldClrType: typeof(Guid),
                oldType: "TEXT");

            // With no onDelete given, this key no longer cascades, unlike the one restored in
            // Down.
            migrationBuilder.AddForeignKey(
                name: "FK_UOM_UOMCategory_CategoryId",
                table: "UOM",
                column: "CategoryId",
                principalTable: "UOMCategory",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_UOM_UOMCategory_CategoryId",
                table: "UOM");

            // Rows whose CategoryId is null are given the supplied default value so the column can
            // become non-nullable again.
            migrationBuilder.AlterColumn<Guid>(
                name: "CategoryId",
                table: "UOM",
                type: "TEXT",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"),
                oldClrType: typeof(Guid),
                oldType: "TEXT",
                oldNullable: true);

            // Restores cascade delete, so deleting a category removes its units.
            migrationBuilder.AddForeignKey(
                name: "FK_UOM_UOMCategory_CategoryId",
                table: "UOM",
                column: "CategoryId",
                principalTable: "UOMCategory",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
