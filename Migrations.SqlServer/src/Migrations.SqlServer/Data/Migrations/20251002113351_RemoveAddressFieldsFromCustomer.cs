using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>The SQLite migration of the same id, which the SQL Server set lacks and the later SQL Server migrations rest on.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20251002113351_RemoveAddressFieldsFromCustomer")]
public partial class RemoveAddressFieldsFromCustomer : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The data in these columns is lost. Only customers with a non-empty Address had it copied
        // into CustomerAddresses by the preceding migration.
        migrationBuilder.DropColumn("Address", "Customers");
        migrationBuilder.DropColumn("City", "Customers");
        migrationBuilder.DropColumn("PostalCode", "Customers");
        migrationBuilder.DropColumn("CountryId", "Customers");
    }
}
