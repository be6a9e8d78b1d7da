using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250717153418_CreateProductionRunSupplyStatus")]
    public partial class CreateProductionRunSupplyStatus : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "ProductionRunSupplyStatuses",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ProductionRunPlanId = table.Column<int>(type: "INTEGER", nullable: false),
                    SupplyForecastStatus = table.Column<int>(type: "INTEGER", maxLength: 50, nullable: false),
                    SupplyForecastCheckedAt = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SupplyForecastInsufficientProducts = table.Column<string>(type: "TEXT", nullable: true),
                    SupplyForecastProductIds = table.Column<string>(type: "TEXT", nullable: true),
                    SupplyCalculationKey = table.Column<string>(type: "TEXT", maxLength: 32, nullable: true),
                    SupplyForecastInputHash = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunSupplyStatuses", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplyStatuses_ProductionRunPlans_ProductionRunPlanId",
                        column: x => x.ProductionRunPlanId,
                        principalTable: "ProductionRunPlans",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyStatuses_ProductionRunPlanId",
                table: "ProductionRunSupplyStatuses",
                column: "ProductionRunPlanId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ProductionRunSupplyStatuses");
        }
    }
}
