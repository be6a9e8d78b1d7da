using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20260109022351_InsertIndustryEggLotType")]
    public partial class InsertIndustryEggLotType : Migration
    {
    }
}
