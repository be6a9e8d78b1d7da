/*
 * Copies each customer's address columns into the CustomerAddresses table as a 'billing' row
 * through one raw SQL INSERT…SELECT run by Up, leaving the Customers columns in place.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Query.Internal;
using Microsoft.Extensions.Logging;
using Shared.Common.Extensions;
using Shared.Data.DbContexts;
using Shared.Models;
using SqlKata.Execution;
using Migrations.SqlServer.Utilities;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable")]
    public partial class MigrateCustomerAddressFieldsToCustomerAddressTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // NOT EXISTS skips any customer that already has an address row of any type, so a
            // customer with Address 'Main St' and one existing row gets nothing new. Customers
            // with NULL or empty Address are also skipped.
            migrationBuilder.Sql(@"
                INSERT INTO CustomerAddresses (Id, CustomerId, CustomerAddressTypeCode, Name, Address, City, PostalCode, CountryId, CreatedAt, UpdatedAt, IsDeleted)
                SELECT NEWID(), c.Id, 'billing', c.Name, c.Address, c.City, c.PostalCode, c.CountryId, c.CreatedAt, c.UpdatedAt, 0
                FROM Customers c
                WHERE c.Address IS NOT NULL AND c.Address <> ''
                  AND NOT EXISTS (SELECT 1 FROM CustomerAddresses a WHERE a.CustomerId = c.Id);");
        }

        /// <summary>
        /// Construction does nothing; all data work happens in Up.
        /// </summary>
        public MigrateCustomerAddressFieldsToCustomerAddressTable()
        {
        }

    }
}
