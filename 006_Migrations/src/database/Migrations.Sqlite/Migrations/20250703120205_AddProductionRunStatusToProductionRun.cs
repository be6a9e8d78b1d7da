using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250703120205_AddProductionRunStatusToProductionRun")]
    public partial class AddProductionRunStatusToProductionRun : Migration { }
}
