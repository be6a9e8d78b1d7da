/*
 * An Entity Framework Core migration for AppDbContext that renames the CustomerShippingAddresses
 * table to CustomerAddresses, and Down reverses the rename. Both directions follow the same
 * sequence. First they drop the foreign keys and primary key, whose names contain the old table
 * name. Then they rename the table and its four indexes. Finally they recreate the primary key and
 * foreign keys under names that match the new table. Only names change; the columns and the data
 * stay in the table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251001162518_RenameCustomerShippingAddressToCustomerAddress")]
    public partial class RenameCustomerShippingAddressToCustomerAddress : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both foreign keys come off before the table is renamed, so that no constraint still
            // carries the old table name once the rename is done.
            migrationBuilder.DropForeignKey(
                name: "FK_CustomerShippingAddresses_Countries_CountryId",
                table: "CustomerShippingAddresses");

            migrationBuilder.DropForeignKey(
                name: "FK_CustomerShippingAddresses_Customers_CustomerId",
                table: "CustomerShippingAddresses");

            // The primary key is dropped here and added back in the same form below, only under a
            // name built from the new table name.
            migrationBuilder.DropPrimaryKey(
                name: "PK_CustomerShippingAddresses",
                table: "CustomerShippingAddresses");

            migrationBuilder.RenameTable(
                name: "CustomerShippingAddresses",
                newName: "CustomerAddresses");

            // These index renames pass the new table name because the table has already been
            // renamed at this point; the indexed columns stay the same.
            migrationBuilder.RenameIndex(
                name: "IX_CustomerShippingAddresses_UpdatedAt",
                table: "CustomerAddresses",
                newName: "IX_CustomerAddresses_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_CustomerShippingAddresses_IsDeleted",
                table: "CustomerAddresses",
                newName: "IX_CustomerAddresses_IsDeleted");

            migrationBuilder.RenameIndex(
                name: "IX_CustomerShippingAddresses_CustomerId",
                table: "CustomerAddresses",
                newName: "IX_CustomerAddresses_CustomerId");

            migrationBuilder.RenameIndex(
                name: "IX_CustomerShippingAddresses_CountryId",
                table: "CustomerAddresses",
                newName: "IX_CustomerAddresses_CountryId");

            // Keys are added back only after the rename, so their names and table references point
            // at CustomerAddresses.
            migrationBuilder.AddPrimaryKey(
                name: "PK_CustomerAddresses",
                table: "CustomerAddresses",
                column: "Id");

            // No onDelete is passed here, so this key uses the library's default referential
            // action rather than cascading.
            migrationBuilder.AddForeignKey(
                name: "FK_CustomerAddresses_Countries_CountryId",
                table: "CustomerAddresses",
                column: "CountryId",
                principalTable: "Countries",
                principalColumn: "Id");

            // With Cascade, deleting a Customers row also deletes that customer's address rows, as
            // it did under the old constraint name.
            migrationBuilder.AddForeignKey(
                name: "FK_CustomerAddresses_Customers_CustomerId",
                table: "CustomerAddresses",
                column: "CustomerId",
                principalTable: "Customers",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up step for step with the two names swapped, so running Up and then
            // Down gives back the original names.
            migrationBuilder.DropForeignKey(
                name: "FK_CustomerAddresses_Countries_CountryId",
                table: "CustomerAddresses");

            migrationBuilder.DropForeignKey(
                name: "FK_CustomerAddresses_Customers_CustomerId",
                table: "CustomerAddresses");

            migrationBuilder.DropPrimaryKey(
                name: "PK_CustomerAddresses",
                table: "CustomerAddresses");

            // The table must be renamed back before its indexes and keys, because the calls that
            // follow refer to CustomerShippingAddresses.
            migrationBuilder.RenameTable(
                name: "CustomerAddresses",
                newName: "CustomerShippingAddresses");

            migrationBuilder.RenameIndex(
                name: "IX_CustomerAddresses_UpdatedAt",
                table: "CustomerShippingAddresses",
                newName: "IX_CustomerShippingAddresses_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_CustomerAddresses_IsDeleted",
                table: "CustomerShippingAddresses",
                newName: "IX_CustomerShippingAddresses_IsDeleted");

            migrationBuilder.RenameIndex(
                name: "IX_CustomerAddresses_CustomerId",
                table: "CustomerShippingAddresses",
                newName: "IX_CustomerShippingAddresses_CustomerId");

            migrationBuilder.RenameIndex(
                name: "IX_CustomerAddresses_CountryId",
                table: "CustomerShippingAddresses",
                newName: "IX_CustomerShippingAddresses_CountryId");

            migrationBuilder.AddPrimaryKey(
                name: "PK_CustomerShippingAddresses",
                table: "CustomerShippingAddresses",
                column: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_CustomerShippingAddresses_Countries_CountryId",
                table: "CustomerShippingAddresses",
                column: "CountryId",
                principalTable: "Countries",
                principalColumn: "Id");

            // The delete rule is restored exactly as in Up, with Cascade for the customer key and
            // the default for the country key.
            migrationBuilder.AddForeignKey(
                name: "FK_CustomerShippingAddresses_Customers_CustomerId",
                table: "CustomerShippingAddresses",
                column: "CustomerId",
                principalTable: "Customers",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
