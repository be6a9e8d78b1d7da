using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>The SQLite migration of the same id, which the SQL Server set lacks and the later SQL Server migrations rest on.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260327095419_RemoveUOMToMainFactorFromDocumentLineAllocation")]
public partial class RemoveUOMToMainFactorFromDocumentLineAllocation : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // This runs after the numerator and denominator were filled from this column. Afterwards
        // the factor survives only as their quotient, e.g. 1/4 for 0.25.
        migrationBuilder.DropColumn("UOMToMainFactor", "DocumentLineAllocations");
    }
}
