using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreateProductionBatch : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Lots_ProductionBatches_ProductionBatchId",
                table: "Lots");

            migrationBuilder.DropTable(
                name: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_Lots_ProductionBatchId",
                table: "Lots");

            migrationBuilder.DropColumn(
                name: "ProductionBatchId",
                table: "ProductionRunProducts");

            migrationBuilder.DropColumn(
                name: "ProductionBatchId",
                table: "Lots");

            migrationBuilder.DropColumn(
                name: "ProductionBatchId",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "ProductionBatchId",
                table: "DocumentLineAllocations");
        }
    }
}
