using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250710103020_AddEggGraderProductIdToEggGraderProductMappings")]
    public partial class AddEggGraderProductIdToEggGraderProductMappings : Migration
    {
    }
}
