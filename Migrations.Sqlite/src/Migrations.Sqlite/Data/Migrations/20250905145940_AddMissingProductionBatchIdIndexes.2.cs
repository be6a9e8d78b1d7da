using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations

{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250905145940_AddMissingProductionBatchIdIndexes")]
    public partial class AddMissingProductionBatchIdIndexes : Migration
    {
    }
}
