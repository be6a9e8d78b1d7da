using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260127105926_SoftDeleteOldEggGraderVirtualLocations")]
    public partial class SoftDeleteOldEggGraderVirtualLocations : Migration
    {
    }
}
