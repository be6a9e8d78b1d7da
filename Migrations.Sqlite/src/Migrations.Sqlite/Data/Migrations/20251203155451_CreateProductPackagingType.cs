/*
 * Adds an optional packaging-type link to ProductPackagings, backed by a new ProductPackagingType
 * lookup table. Up adds the nullable column, creates the table, indexes the column and then ties
 * it to the table's Id with a foreign key. Down undoes these steps, dropping the key before the
 * table it references.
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
    [Migration("20251203155451_CreateProductPackagingType")]
    public partial class CreateProductPackagingType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing ProductPackagings rows stay valid with no type assigned.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductPackagingTypeId",
                table: "ProductPackagings",
                type: "TEXT",
                nullable: true);

            // In SQLite, Guid, decimal and DateTime values are stored as TEXT and bool as INTEGER.
            migrationBuilder.CreateTable(
                name: "ProductPackagingType",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductPackagingType = table.Column<string>(type: "TEXT", nullable: false),
                    SortOrder = table.Column<decimal>(type: "TEXT", nullable: false),
                    CreatedBy = table.Column<Guid>(type: "TEXT", nullable: true),
                    UpdatedBy = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DeletedAt = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the principal column that the foreign key below targets.
                    table.PrimaryKey("PK_ProductPackagingType", x => x.Id);
                });

            // Indexes the referencing column so lookups and joins by packaging type need not scan
            // ProductPackagings.
            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_ProductPackagingTypeId",
                table: "ProductPackagings",
                column: "ProductPackagingTypeId");

            // Must run after CreateTable, because the principal table has to exist before a key
            // can reference it.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductPackagings_ProductPackagingType_ProductPackagingTypeId",
                table: "ProductPackagings",
                column: "ProductPackagingTypeId",
                principalTable: "ProductPackagingType",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removed first, so that no constraint still points at ProductPackagingType when that
            // table is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductPackagings_ProductPackagingType_ProductPackagingTypeId",
                table: "ProductPackagings");

            migrationBuilder.DropTable(
                name: "ProductPackagingType");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagings_ProductPackagingTypeId",
                table: "ProductPackagings");

            // Goes last, after the index and foreign key that depended on this column are gone.
            migrationBuilder.DropColumn(
                name: "ProductPackagingTypeId",
                table: "ProductPackagings");
        }
    }
}
