using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251022082848_AddPackSpecIdToHandlingUnit")]
    public partial class AddPackSpecIdToHandlingUnit : Migration
    {
    }
}
