using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250910141837_AddBestBeforeDateToProductionBatch")]
    public partial class AddBestBeforeDateToProductionBatch : Migration
    {
    }
}
