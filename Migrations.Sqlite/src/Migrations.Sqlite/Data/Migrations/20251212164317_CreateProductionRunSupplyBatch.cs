/*
 * Records which production batches feed each production run supply, with a per-link confirmation
 * flag, cracked and dirty quantities, audit user and time columns and a soft-delete flag. Up
 * builds the table, ties each row to one supply and one batch by foreign key, then indexes both
 * key columns.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;


#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20251212164317_CreateProductionRunSupplyBatch")]
    public partial class CreateProductionRunSupplyBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Both quantities allow 18 digits, six of them after the point, so the largest value
            // is 999999999999.999999.
            migrationBuilder.CreateTable(name: "ProductionRunSupplyBatches", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ProductionRunSupplyId = table.Column<Guid>(nullable: false),
                    ProductionBatchId = table.Column<Guid>(nullable: false),
                    IsConfirmed = table.Column<bool>(nullable: false),
                    CrackedQuantity = table.Column<decimal>(precision: 18, scale: 6, nullable: false),
                    DirtyQuantity = table.Column<decimal>(precision: 18, scale: 6, nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunSupplyBatches", x => x.Id);
                    // No onDelete action is given, so deletes do not cascade: a supply row still
                    // referenced here cannot be removed first.
                    table.ForeignKey(name: "FK_ProductionRunSupplyBatches_ProductionRunSupplies_ProductionRunSupplyId", column: x => x.ProductionRunSupplyId, principalTable: "ProductionRunSupplies", principalColumn: "Id");
                    // Nothing makes the supply–batch pair unique, so the same pair may be linked
                    // more than once.
                    table.ForeignKey(name: "FK_ProductionRunSupplyBatches_ProductionBatches_ProductionBatchId", column: x => x.ProductionBatchId, principalTable: "ProductionBatches", principalColumn: "Id");
                });
            // Each foreign key column gets its own index so links can be found from either side.
            migrationBuilder.CreateIndex(name: "IX_ProductionRunSupplyBatches_ProductionRunSupplyId", table: "ProductionRunSupplyBatches", column: "ProductionRunSupplyId");
            migrationBuilder.CreateIndex(name: "IX_ProductionRunSupplyBatches_ProductionBatchId", table: "ProductionRunSupplyBatches", column: "ProductionBatchId");
        }
    }
}
