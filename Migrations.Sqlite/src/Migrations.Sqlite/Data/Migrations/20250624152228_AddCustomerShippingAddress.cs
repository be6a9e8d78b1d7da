/*
 * Creates the table for customer shipping addresses when this migration is applied. Up builds a
 * Guid-keyed table whose rows belong to a customer and may point at a country, with audit columns
 * and a deletion flag. It then adds single-column indexes, which can only follow the table
 * creation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250624152228_AddCustomerShippingAddress")]
    public partial class AddCustomerShippingAddress : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Name, address, city and postal code are nullable, so a row can exist with only its
            // customer link. CreatedAt, UpdatedAt and IsDeleted are required, so every insert must
            // supply them.
            migrationBuilder.CreateTable(name: "CustomerShippingAddresses", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CustomerId = table.Column<Guid>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Address = table.Column<string>(nullable: true),
                    City = table.Column<string>(nullable: true),
                    PostalCode = table.Column<string>(nullable: true),
                    CountryId = table.Column<Guid>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CustomerShippingAddresses", x => x.Id);
                    // CustomerId is non-nullable, so each address must reference an existing
                    // Customers row. No onDelete is passed, so the default NoAction applies and
                    // deleting a customer that still has addresses fails while foreign keys are
                    // enforced.
                    table.ForeignKey(name: "FK_CustomerShippingAddresses_Customers_CustomerId", column: x => x.CustomerId, principalTable: "Customers", principalColumn: "Id");
                    // CountryId is nullable, so this constraint is checked only on rows where a
                    // country is set.
                    table.ForeignKey(name: "FK_CustomerShippingAddresses_Countries_CountryId", column: x => x.CountryId, principalTable: "Countries", principalColumn: "Id");
                });
            // Both foreign key columns get their own index, so finding a customer's addresses does
            // not scan the whole table.
            migrationBuilder.CreateIndex(name: "IX_CustomerShippingAddresses_CustomerId", table: "CustomerShippingAddresses", column: "CustomerId");
            migrationBuilder.CreateIndex(name: "IX_CustomerShippingAddresses_CountryId", table: "CustomerShippingAddresses", column: "CountryId");
            migrationBuilder.CreateIndex(name: "IX_CustomerShippingAddresses_IsDeleted", table: "CustomerShippingAddresses", column: "IsDeleted");
            migrationBuilder.CreateIndex(name: "IX_CustomerShippingAddresses_UpdatedAt", table: "CustomerShippingAddresses", column: "UpdatedAt");
        }
    }
}
