using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251217104440_AddNextProductPackagingIdToProductionRunProduct")]
    public partial class AddNextProductPackagingIdToProductionRunProduct : Migration
    {
    }
}
