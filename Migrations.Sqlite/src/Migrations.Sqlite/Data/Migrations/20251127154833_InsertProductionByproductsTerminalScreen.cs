using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251127154833_InsertProductionByproductsTerminalScreen")]
    public partial class InsertProductionByproductsTerminalScreen : Migration
    {
    }
}
