#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250722113855_AddEggProductionSystemIdToProductionRunSupply")]
    public partial class AddEggProductionSystemIdToProductionRunSupply : Migration
    {
    }
}
