/*
 * Adds a ProductionBatches table and links it to existing tables, with Down undoing those changes.
 * Up creates the table with its primary key, four optional foreign keys and an index on each
 * foreign-key column. It then adds a nullable ProductionBatchId column to four existing tables.
 * Only the Lots column gets an index and a foreign key back to ProductionBatches, and the other
 * three stay plain nullable Guid columns. The attributes tie the migration to AppDbContext and
 * give it the id that EF Core uses to order and record it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250904164958_CreateProductionBatch")]
    public partial class CreateProductionBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Only Id, ProductionDate, StartDateTime, LotSequenceNumber, CreatedAt, UpdatedAt and
            // IsDeleted are required. A batch row can therefore exist without a run, location,
            // series, production system, code or lay date.
            migrationBuilder.CreateTable(name: "ProductionBatches", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ProductionRunId = table.Column<Guid>(nullable: true),
                    BatchCode = table.Column<string>(nullable: true),
                    ProductionDate = table.Column<DateTime>(nullable: false),
                    StartDateTime = table.Column<DateTime>(nullable: false),
                    EndDateTime = table.Column<DateTime>(nullable: true),
                    PackingCenterLocationId = table.Column<Guid>(nullable: true),
                    SeriesId = table.Column<Guid>(nullable: true),
                    LotSequenceNumber = table.Column<long>(nullable: false),
                    EggProductionSystemId = table.Column<Guid>(nullable: true),
                    EggProducerCode = table.Column<string>(nullable: true),
                    LayDate = table.Column<DateTime>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionBatches", x => x.Id);
                    // Each foreign key sits on a nullable column, so a null value skips the
                    // reference check. A non-null value must match an existing Id in the named
                    // principal table.
                    table.ForeignKey(name: "FK_ProductionBatches_ProductionRuns_ProductionRunId", column: x => x.ProductionRunId, principalTable: "ProductionRuns", principalColumn: "Id");
                    table.ForeignKey(name: "FK_ProductionBatches_Locations_PackingCenterLocationId", column: x => x.PackingCenterLocationId, principalTable: "Locations", principalColumn: "Id");
                    table.ForeignKey(name: "FK_ProductionBatches_Series_SeriesId", column: x => x.SeriesId, principalTable: "Series", principalColumn: "Id");
                    table.ForeignKey(name: "FK_ProductionBatches_EggProductionSystems_EggProductionSystemId", column: x => x.EggProductionSystemId, principalTable: "EggProductionSystems", principalColumn: "Id");
                });
            // There is one index for each of the four foreign-key columns declared above, so
            // lookups and reference checks on those columns do not need a full table scan.
            migrationBuilder.CreateIndex(name: "IX_ProductionBatches_ProductionRunId", table: "ProductionBatches", column: "ProductionRunId");
            migrationBuilder.CreateIndex(name: "IX_ProductionBatches_PackingCenterLocationId", table: "ProductionBatches", column: "PackingCenterLocationId");
            migrationBuilder.CreateIndex(name: "IX_ProductionBatches_SeriesId", table: "ProductionBatches", column: "SeriesId");
            migrationBuilder.CreateIndex(name: "IX_ProductionBatches_EggProductionSystemId", table: "ProductionBatches", column: "EggProductionSystemId");
            // Because the column is nullable, rows already in these tables get null here and need
            // no default batch.
            migrationBuilder.AddColumn<Guid>(name: "ProductionBatchId", table: "ProductionRunProducts", nullable: true);
            migrationBuilder.AddColumn<Guid>(name: "ProductionBatchId", table: "DocumentLines", nullable: true);
            migrationBuilder.AddColumn<Guid>(name: "ProductionBatchId", table: "DocumentLineAllocations", nullable: true);
            migrationBuilder.AddColumn<Guid>(name: "ProductionBatchId", table: "Lots", nullable: true);
            // Of the four new ProductionBatchId columns, only the one on Lots is indexed and
            // constrained to reference ProductionBatches.Id.
            migrationBuilder.CreateIndex(name: "IX_Lots_ProductionBatchId", table: "Lots", column: "ProductionBatchId");
            migrationBuilder.AddForeignKey(name: "FK_Lots_ProductionBatches_ProductionBatchId", table: "Lots", column: "ProductionBatchId", principalTable: "ProductionBatches", principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This foreign key points at ProductionBatches, so it has to be removed before that
            // table is dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_Lots_ProductionBatches_ProductionBatchId",
                table: "Lots");

            migrationBuilder.DropTable(
                name: "ProductionBatches");

            // The index covers Lots.ProductionBatchId and is dropped before that column is removed
            // further down.
            migrationBuilder.DropIndex(
                name: "IX_Lots_ProductionBatchId",
                table: "Lots");

            // These four column drops remove what Up added. Each touches a different table, so
            // their order among themselves does not matter.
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
