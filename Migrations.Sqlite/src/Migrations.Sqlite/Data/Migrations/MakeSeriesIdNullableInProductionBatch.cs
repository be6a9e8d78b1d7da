/*
 * Entity Framework Core migration whose Up step turns the SeriesId column of ProductionBatches
 * from a required Guid into a nullable one.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

public partial class MakeSeriesIdNullableInProductionBatch : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // The old type and old nullability describe the column's previous NOT NULL Guid shape,
        // which the provider compares against the new definition.
        migrationBuilder.AlterColumn<Guid>(name: "SeriesId", table: "ProductionBatches", nullable: true, oldClrType: typeof(Guid), oldNullable: false);
    }

    public MakeSeriesIdNullableInProductionBatch()
    {
    }
}
