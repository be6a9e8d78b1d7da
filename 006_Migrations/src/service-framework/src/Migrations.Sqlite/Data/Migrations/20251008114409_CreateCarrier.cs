using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251008114409_CreateCarrier")]
public partial class CreateCarrier : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    public CreateCarrier()
    {
    }
}
