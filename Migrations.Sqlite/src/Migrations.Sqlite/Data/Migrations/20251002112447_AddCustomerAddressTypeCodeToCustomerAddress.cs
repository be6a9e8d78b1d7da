/*
 * Adds a required text column holding an address type code to the customer addresses table in
 * SQLite, and removes that column again when the migration is rolled back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251002112447_AddCustomerAddressTypeCodeToCustomerAddress")]
    /// <inheritdoc />
    public partial class AddCustomerAddressTypeCodeToCustomerAddress : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows take the default value, which lets a non-nullable column be added to a
            // table that already holds data.
            migrationBuilder.AddColumn<string>(
                name: "CustomerAddressTypeCode",
                table: "CustomerAddresses",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every code stored in it, so a rollback loses that data.
            migrationBuilder.DropColumn(
                name: "CustomerAddressTypeCode",
                table: "CustomerAddresses");
        }
    }
}
