#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250707165646_AddProductionRunProductionRunSuppliesIndex")]
    public partial class AddProductionRunProductionRunSuppliesIndex : Migration
    {
    }
}
