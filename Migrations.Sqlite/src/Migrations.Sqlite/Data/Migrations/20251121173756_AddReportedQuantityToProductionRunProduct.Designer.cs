using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
#nullable disable
namespace Migrations.Sqlite.Data.Migrations;
[DbContext(typeof(global::Shared.Data.DbContexts.AppDbContext))]
[Migration("20251121173756_AddReportedQuantityToProductionRunProduct")]
public partial class AddReportedQuantityToProductionRunProduct : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "ProductionBatchId",
            table: "ProductionRunProducts");
        migrationBuilder.AddColumn<decimal>(
            name: "ReportedQuantity",
            table: "ProductionRunProducts",
            type: "NUMERIC",
            precision: 18,
            scale: 6,
            nullable: false,
            defaultValue: 0m);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "ReportedQuantity",
            table: "ProductionRunProducts");
        migrationBuilder.AddColumn<Guid>(
            name: "ProductionBatchId",
            table: "ProductionRunProducts",
            type: "TEXT",
            nullable: true);
    }
}
