using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251002112447_AddCustomerAddressTypeCodeToCustomerAddress")]
    public partial class AddCustomerAddressTypeCodeToCustomerAddress : Migration
    {
    }
}
