/*
 * An Entity Framework Core migration that renames the ProductPackagingType table to
 * ProductPackagingTypes, renames its DeletedAt column to IsDeleted, and changes Quantity from TEXT
 * to NUMERIC(18,6). Up first removes the foreign key and primary key that carry the old names,
 * then renames, alters and re-adds them under the new names, with indexes on IsDeleted and
 * UpdatedAt. Down undoes the same steps in mirrored order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251209152357_FixProductPackagingType")]
    public partial class FixProductPackagingType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key points at the old principal table name, so it is dropped before the
            // rename and re-created at the end against the plural name.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductPackagings_ProductPackagingType_ProductPackagingTypeId",
                table: "ProductPackagings");

            // The primary key's name embeds the old table name; it is removed here and re-added as
            // PK_ProductPackagingTypes once the table is renamed.
            migrationBuilder.DropPrimaryKey(
                name: "PK_ProductPackagingType",
                table: "ProductPackagingType");

            migrationBuilder.RenameTable(
                name: "ProductPackagingType",
                newName: "ProductPackagingTypes");

            migrationBuilder.RenameColumn(name: "DeletedAt", table: "ProductPackagingTypes", newName: "IsDeleted");

            // Precision 18 with scale 6 leaves 12 digits before the decimal point and 6 after, so
            // a value such as 123456789012.123456 fits exactly.
            migrationBuilder.AlterColumn<decimal>(
                name: "Quantity",
                table: "ProductPackagingTypes",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "TEXT");

            migrationBuilder.AddPrimaryKey(
                name: "PK_ProductPackagingTypes",
                table: "ProductPackagingTypes",
                column: "Id");

            // Both new indexes are built after the primary key exists on the renamed table.
            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingTypes_IsDeleted",
                table: "ProductPackagingTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingTypes_UpdatedAt",
                table: "ProductPackagingTypes",
                column: "UpdatedAt");

            // With NoAction, deleting a packaging type that ProductPackagings rows still reference
            // is not cascaded to those rows.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductPackagings_ProductPackagingTypes_ProductPackagingTypeId",
                table: "ProductPackagings",
                column: "ProductPackagingTypeId",
                principalTable: "ProductPackagingTypes",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down must remove the foreign key first because it references the plural table that
            // is about to be renamed back.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductPackagings_ProductPackagingTypes_ProductPackagingTypeId",
                table: "ProductPackagings");

            migrationBuilder.DropPrimaryKey(
                name: "PK_ProductPackagingTypes",
                table: "ProductPackagingTypes");

            // These indexes only exist after Up, and their names carry the plural table name, so
            // they go before the rename.
            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingTypes_IsDeleted",
                table: "ProductPackagingTypes");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingTypes_UpdatedAt",
                table: "ProductPackagingTypes");

            migrationBuilder.RenameTable(
                name: "ProductPackagingTypes",
                newName: "ProductPackagingType");

            // Going back to TEXT storage also drops the precision and scale set by Up.
            migrationBuilder.AlterColumn<decimal>(
                name: "Quantity",
                table: "ProductPackagingType",
                type: "TEXT",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "NUMERIC",
                oldPrecision: 18,
                oldScale: 6);

            migrationBuilder.AddPrimaryKey(
                name: "PK_ProductPackagingType",
                table: "ProductPackagingType",
                column: "Id");

            // The original constraint name and singular principal table are restored, matching the
            // state before Up ran.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductPackagings_ProductPackagingType_ProductPackagingTypeId",
                table: "ProductPackagings",
                column: "ProductPackagingTypeId",
                principalTable: "ProductPackagingType",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }
    }
}
