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
        public MigrateCustomerAddressFieldsToCustomerAddressTable()
        {
        }

    }
}
