/*
 * Applying this migration sets the Code column of a single LotTypes row, found by its fixed Id, to
 * "custom"; rolling it back sets that Code to "purchased" again. No other rows or columns change.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251104100519_RenameCodeFromPurchasedToCustomInLotType")]
    public partial class RenameCodeFromPurchasedToCustomInLotType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.UpdateData(
                table: "LotTypes",
                keyColumn: "Id",
                keyValue: new Guid("d9128417-bef5-4499-96eb-c0cb86203782"),
                column: "Code",
                value: "custom");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Uses the same table, key and column as Up, so rolling back changes only the value Up
            // wrote.
            migrationBuilder.UpdateData(
                table: "LotTypes",
                keyColumn: "Id",
                keyValue: new Guid("d9128417-bef5-4499-96eb-c0cb86203782"),
                column: "Code",
                value: "purchased");
        }
    }
}
