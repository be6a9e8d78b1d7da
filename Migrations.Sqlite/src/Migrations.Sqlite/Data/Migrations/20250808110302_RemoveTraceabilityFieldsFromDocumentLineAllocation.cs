using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250808110302_RemoveTraceabilityFieldsFromDocumentLineAllocation")]
    public partial class RemoveTraceabilityFieldsFromDocumentLineAllocation : Migration
    {
    }
}
