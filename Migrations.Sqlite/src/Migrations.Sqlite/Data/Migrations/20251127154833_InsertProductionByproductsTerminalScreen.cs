/*
 * Adds one row to the TerminalScreens table for a production by-products screen when the migration
 * is applied, and deletes that same row, found by its fixed Id, when the migration is rolled back.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251127154833_InsertProductionByproductsTerminalScreen")]
    public partial class InsertProductionByproductsTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Seeds an active, not-deleted screen. Both timestamps are DateTime.MinValue and both
            // user Id columns are null, so the row records no creator or editor.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsActive", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[] { 
                    Guid.Parse("aaaee241-3937-42fb-859c-6a76d7e5e3c1"),
                    "productionByproducts",
                    DateTime.MinValue,
                    null,
                    true,
                    false,
                    "Produção - Subprodutos",
                    DateTime.MinValue,
                    null
                }
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key Guid must stay identical to the one inserted in Up, or a rollback would
            // leave the seeded row in place.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: Guid.Parse("aaaee241-3937-42fb-859c-6a76d7e5e3c1")
            );
        }
    }
}
