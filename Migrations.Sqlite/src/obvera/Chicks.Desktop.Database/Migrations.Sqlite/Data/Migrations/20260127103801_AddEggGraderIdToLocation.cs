using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20260127103801_AddEggGraderIdToLocation")]
    /// <inheritdoc />
    public partial class AddEggGraderIdToLocation : Migration
    {
    }
}
