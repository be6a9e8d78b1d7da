/*
 * Schema migration bound to AppDbContext, run through the Entity Framework Core migration
 * pipeline, whose Up step adds a nullable string Gln column to both the customer and customer
 * address tables.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;


#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251007154447_AddGlnToCustomerAndCustomerAddress")]
    public partial class AddGlnToCustomerAndCustomerAddress : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing customer rows stay valid with Gln set to NULL and no default
            // value is needed.
            migrationBuilder.AddColumn<string>(name: "Gln", table: "Customers", nullable: true);
            // Adds the same column to addresses, so a Gln can be stored per address as well as per
            // customer.
            migrationBuilder.AddColumn<string>(name: "Gln", table: "CustomerAddresses", nullable: true);
        }
    }
}
