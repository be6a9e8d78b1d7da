#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250904140946_AddSeriesIdAndPackingCenterLocationIdToLotSequenceCounter")]
    public partial class AddSeriesIdAndPackingCenterLocationIdToLotSequenceCounter : Migration
    {
    }
}
