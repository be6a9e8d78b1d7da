/*
 * Removes the address data from the Customers table by dropping four columns when the migration is
 * applied; EF Core finds it through its DbContext and Migration attributes.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20251002113351_RemoveAddressFieldsFromCustomer")]
    public partial class RemoveAddressFieldsFromCustomer : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards its stored values, so existing customer addresses are
            // lost once this runs.
            migrationBuilder.DropColumn(name: "Address", table: "Customers");
            migrationBuilder.DropColumn(name: "City", table: "Customers");
            migrationBuilder.DropColumn(name: "PostalCode", table: "Customers");
            // CountryId is dropped with the other address columns, so each customer's country link
            // goes too.
            migrationBuilder.DropColumn(name: "CountryId", table: "Customers");
        }
    }
}
