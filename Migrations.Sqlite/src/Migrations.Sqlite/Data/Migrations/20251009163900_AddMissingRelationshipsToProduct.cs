/*
 * Links each product's default purchase and default sales unit of measure to a row in UOM, as an
 * Entity Framework Core migration on AppDbContext. Up first indexes both Products columns and then
 * adds a foreign key from each to UOM.Id. Down undoes this in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251009163900_AddMissingRelationshipsToProduct")]
public partial class AddMissingRelationshipsToProduct : Migration {
    /// <summary>
    /// Every non-null DefaultPurchaseUOMId and DefaultSalesUOMId already in Products needs a
    /// matching UOM Id, or it conflicts with the new keys.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder) {
        migrationBuilder.CreateIndex(
            name: "IX_Products_DefaultPurchaseUOMId",
            table: "Products",
            column: "DefaultPurchaseUOMId");

        migrationBuilder.CreateIndex(
            name: "IX_Products_DefaultSalesUOMId",
            table: "Products",
            column: "DefaultSalesUOMId");

        // With NoAction, deleting a UOM row that a product still references is neither cascaded
        // nor nulled. The reference blocks the delete.
        migrationBuilder.AddForeignKey(
            name: "FK_Products_UOM_DefaultPurchaseUOMId",
            table: "Products",
            column: "DefaultPurchaseUOMId",
            principalTable: "UOM",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);

        migrationBuilder.AddForeignKey(
            name: "FK_Products_UOM_DefaultSalesUOMId",
            table: "Products",
            column: "DefaultSalesUOMId",
            principalTable: "UOM",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);
    }

    /// <summary>
    /// Foreign keys go before their indexes, the reverse of Up, because a key may depend on the
    /// index of its column.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder) {
        migrationBuilder.DropForeignKey(
            name: "FK_Products_UOM_DefaultPurchaseUOMId",
            table: "Products");

        migrationBuilder.DropForeignKey(
            name: "FK_Products_UOM_DefaultSalesUOMId",
            table: "Products");

        migrationBuilder.DropIndex(
            name: "IX_Products_DefaultPurchaseUOMId",
            table: "Products");

        migrationBuilder.DropIndex(
            name: "IX_Products_DefaultSalesUOMId",
            table: "Products");
    }
}
