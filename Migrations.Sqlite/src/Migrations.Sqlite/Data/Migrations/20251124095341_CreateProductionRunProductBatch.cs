/*
 * An Entity Framework Core migration for SQLite that adds a link table tying a production batch to
 * a production run product, with sent and rejected quantities, sync fields, timestamps and a
 * soft-delete flag. Up creates the table with its keys and indexes, and Down drops it to reverse
 * the step.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20251124095341_CreateProductionRunProductBatch")]
    /// <inheritdoc />
    public partial class CreateProductionRunProductBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Guids and DateTimes are stored as TEXT and the flag as INTEGER. Each quantity is a
            // NUMERIC column with precision 18 and scale 6, which allows up to 12 whole digits and
            // 6 decimals, such as 123456789012.123456.
            migrationBuilder.CreateTable(
                name: "ProductionRunProductBatches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductionBatchId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProductionRunProductId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SentQty = table.Column<decimal>(type: "NUMERIC", precision: 18, scale: 6, nullable: false),
                    RejectQty = table.Column<decimal>(type: "NUMERIC", precision: 18, scale: 6, nullable: false),
                    SyncStatus = table.Column<Guid>(type: "TEXT", nullable: true),
                    LocalId = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The Id is the sole primary key, so one batch can be linked to the same run
                    // product in more than one row.
                    table.PrimaryKey("PK_ProductionRunProductBatches", x => x.Id);
                    // With NoAction, deleting a referenced batch does not cascade to these rows.
                    table.ForeignKey(
                        name: "FK_ProductionRunProductBatches_ProductionBatches_ProductionBatchId",
                        column: x => x.ProductionBatchId,
                        principalTable: "ProductionBatches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                    // The run product side uses the same NoAction rule.
                    table.ForeignKey(
                        name: "FK_ProductionRunProductBatches_ProductionRunProducts_ProductionRunProductId",
                        column: x => x.ProductionRunProductId,
                        principalTable: "ProductionRunProducts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.NoAction);
                });

            // An index on the soft-delete flag lets queries leave out deleted rows without
            // scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_IsDeleted",
                table: "ProductionRunProductBatches",
                column: "IsDeleted");

            // SQLite does not index foreign key columns itself, so this index and the next one
            // serve joins and parent lookups.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_ProductionBatchId",
                table: "ProductionRunProductBatches",
                column: "ProductionBatchId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_ProductionRunProductId",
                table: "ProductionRunProductBatches",
                column: "ProductionRunProductId");

            // An index on UpdatedAt lets queries find rows changed after a given time.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_UpdatedAt",
                table: "ProductionRunProductBatches",
                column: "UpdatedAt");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes its indexes and foreign keys with it, so nothing else
            // needs undoing here.
            migrationBuilder.DropTable(
                name: "ProductionRunProductBatches");
        }
    }
}
