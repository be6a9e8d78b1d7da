using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711153736_AddMinWeightAndMaxWeightToEggSize")]
    public partial class AddMinWeightAndMaxWeightToEggSize : Migration
    {
    }
}
