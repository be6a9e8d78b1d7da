using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::Shared.Data.DbContexts.AppDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20250812122555_AddPackingCenterLocationIdToLot")]
    public partial class AddPackingCenterLocationIdToLot : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
