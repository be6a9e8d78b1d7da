/*
 * Schema migration that lets the SeriesId column of the HandlingUnits table hold null, so
 * handling-unit rows can exist without a series.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20251017152840_MakeSeriesIdNullableInHandlingUnit")]
public partial class MakeSeriesIdNullableInHandlingUnit : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // The old type and old nullability record the column's prior non-null Guid state, which EF
        // Core uses to build the column change.
        migrationBuilder.AlterColumn<Guid>(name: "SeriesId", table: "HandlingUnits", nullable: true, oldClrType: typeof(Guid), oldNullable: false);
    }
}
