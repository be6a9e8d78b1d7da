#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250805134550_AddQuantityPlannedAndQuantityProducedToDocument")]
    public partial class AddQuantityPlannedAndQuantityProducedToDocument : Migration
    {
    }
}
