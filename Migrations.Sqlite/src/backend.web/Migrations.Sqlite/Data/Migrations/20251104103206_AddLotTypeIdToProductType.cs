/*
 * Adds an optional link from each product type to a lot type. Up creates a nullable LotTypeId
 * column on ProductTypes, fills it for six rows with fixed ids, then indexes it and ties it to
 * LotTypes.Id with a foreign key. Down undoes these steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251104103206_AddLotTypeIdToProductType")]
    public partial class AddLotTypeIdToProductType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows stay valid; any row not updated below keeps
            // null. The SQLite provider stores the Guid as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "LotTypeId",
                table: "ProductTypes",
                type: "TEXT",
                nullable: true);

            // These updates need the column added above. Six rows get one of three lot type ids,
            // and several share a value. Each value must match an existing LotTypes row, or the
            // foreign key added below will reject it once foreign keys are enforced.
            migrationBuilder.UpdateData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("0180263b-94ca-44c7-85f1-af1890782e62"),
                column: "LotTypeId",
                value: new Guid("9706615d-226d-42dc-a9a5-e7ebf0ab2585"));

            migrationBuilder.UpdateData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("168d0edb-1e4d-47c1-b6cb-9cc76838eec3"),
                column: "LotTypeId",
                value: new Guid("d9128417-bef5-4499-96eb-c0cb86203782"));

            migrationBuilder.UpdateData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("2e18a284-7d78-412f-b5a1-35433b4101a3"),
                column: "LotTypeId",
                value: new Guid("5f7ad4ce-96f0-4701-801b-543611bfd6ec"));

            migrationBuilder.UpdateData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("3f2bc49f-006e-4e8e-a2f7-a600417f2c07"),
                column: "LotTypeId",
                value: new Guid("d9128417-bef5-4499-96eb-c0cb86203782"));

            migrationBuilder.UpdateData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("8af6e5e7-4258-42f0-9c67-4482518079d1"),
                column: "LotTypeId",
                value: new Guid("9706615d-226d-42dc-a9a5-e7ebf0ab2585"));

            migrationBuilder.UpdateData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyValue: new Guid("c61fd464-a81e-41a7-acf5-726619e7c56f"),
                column: "LotTypeId",
                value: new Guid("d9128417-bef5-4499-96eb-c0cb86203782"));

            // The index on the new column speeds joins and lookups of product types by lot type.
            migrationBuilder.CreateIndex(
                name: "IX_ProductTypes_LotTypeId",
                table: "ProductTypes",
                column: "LotTypeId");

            // No delete behaviour is passed, so the provider's default referential action applies.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductTypes_LotTypes_LotTypeId",
                table: "ProductTypes",
                column: "LotTypeId",
                principalTable: "LotTypes",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removal runs opposite to creation: the key and index go before the column they
            // depend on. Dropping the column discards the assigned lot type values.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductTypes_LotTypes_LotTypeId",
                table: "ProductTypes");

            migrationBuilder.DropIndex(
                name: "IX_ProductTypes_LotTypeId",
                table: "ProductTypes");

            migrationBuilder.DropColumn(
                name: "LotTypeId",
                table: "ProductTypes");
        }
    }
}
