using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250701155030_CreateEggGraderLayingHouse")]
public partial class CreateEggGraderLayingHouse : Migration
{
    public CreateEggGraderLayingHouse()
    {
    }
}
