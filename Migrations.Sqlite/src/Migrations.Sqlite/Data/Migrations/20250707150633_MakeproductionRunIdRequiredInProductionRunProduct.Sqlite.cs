/*
 * Changes the SQLite schema so that ProductionRunProducts.ProductionRunId becomes a required,
 * non-nullable Guid column.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250707150633_MakeproductionRunIdRequiredInProductionRunProduct")]
public partial class MakeproductionRunIdRequiredInProductionRunProduct : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // SQLite cannot alter a column in place, so EF Core applies this by rebuilding the table.
        // Guid.Empty becomes the column default, and oldClrType/oldNullable describe the earlier
        // nullable Guid column.
        migrationBuilder.AlterColumn<Guid>(name: "ProductionRunId", table: "ProductionRunProducts", nullable: false, defaultValue: Guid.Empty, oldClrType: typeof(Guid), oldNullable: true);
    }
}
