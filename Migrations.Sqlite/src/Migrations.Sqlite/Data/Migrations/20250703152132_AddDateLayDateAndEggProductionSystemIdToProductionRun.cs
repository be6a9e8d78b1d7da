using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250703152132_AddDateLayDateAndEggProductionSystemIdToProductionRun")]
    public partial class AddDateLayDateAndEggProductionSystemIdToProductionRun : Migration
    {
    }
}
