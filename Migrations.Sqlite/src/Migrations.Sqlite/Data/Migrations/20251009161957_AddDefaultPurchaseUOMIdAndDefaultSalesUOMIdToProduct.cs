/*
 * Adds two nullable Guid columns, stored as TEXT, to Products for a default purchase unit and a
 * default sales unit, then fills both from each row's existing UOMId; rolling back drops them
 * again.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Microsoft.EntityFrameworkCore;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251009161957_AddDefaultPurchaseUOMIdAndDefaultSalesUOMIdToProduct")]
    public partial class AddDefaultPurchaseUOMIdAndDefaultSalesUOMIdToProduct : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows can take the new column before the copy below gives it a
            // value.
            migrationBuilder.AddColumn<Guid>(
                name: "DefaultPurchaseUOMId",
                table: "Products",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "DefaultSalesUOMId",
                table: "Products",
                type: "TEXT",
                nullable: true);

            // Must run after both AddColumn calls because it writes to them; with no WHERE clause
            // every row is set, and a null UOMId leaves both defaults null.
            migrationBuilder.Sql(@"
                UPDATE Products
                SET DefaultPurchaseUOMId = UOMId,
                    DefaultSalesUOMId = UOMId
            ");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down only drops the columns; any per-product defaults set since Up are lost, while
            // UOMId itself stays.
            migrationBuilder.DropColumn(
                name: "DefaultPurchaseUOMId",
                table: "Products");

            migrationBuilder.DropColumn(
                name: "DefaultSalesUOMId",
                table: "Products");
        }
    }
}
