/*
 * Adds an optional delivery-address link to Documents: a nullable Guid column, stored as TEXT in
 * SQLite, an index on it, and a foreign key to CustomerAddresses.Id. Down removes these in reverse
 * order.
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
    [Migration("20251002162816_AddDeliveryCustomerAddressIdToDocument")]
    public partial class AddDeliveryCustomerAddressIdToDocument : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing document rows stay valid without a delivery address.
            migrationBuilder.AddColumn<Guid>(
                name: "DeliveryCustomerAddressId",
                table: "Documents",
                type: "TEXT",
                nullable: true);

            // Indexes the new column so lookups and joins through the foreign key don't scan
            // Documents.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_DeliveryCustomerAddressId",
                table: "Documents",
                column: "DeliveryCustomerAddressId");

            // Only non-null values must match an existing CustomerAddresses row.
            migrationBuilder.AddForeignKey(
                name: "FK_Documents_CustomerAddresses_DeliveryCustomerAddressId",
                table: "Documents",
                column: "DeliveryCustomerAddressId",
                principalTable: "CustomerAddresses",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropped first, before the index and column it relies on.
            migrationBuilder.DropForeignKey(
                name: "FK_Documents_CustomerAddresses_DeliveryCustomerAddressId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_DeliveryCustomerAddressId",
                table: "Documents");

            // Removing the column discards any stored delivery-address links.
            migrationBuilder.DropColumn(
                name: "DeliveryCustomerAddressId",
                table: "Documents");
        }
    }
}
