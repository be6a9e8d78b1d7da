using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260127104747_AddEggGraderZoneNumToLocation")]
    public partial class AddEggGraderZoneNumToLocation : Migration
    {
    }
}
