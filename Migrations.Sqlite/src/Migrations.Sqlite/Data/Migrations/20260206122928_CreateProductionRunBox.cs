/*
 * Creates the ProductionRunBoxes table, with each row tied to one ProductionRunProductBatches row
 * by a required foreign key, and indexes that key column. Down is empty, so reverting this
 * migration runs no SQL.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>The SQL Server migration of the same name, which the SQLite migrations lack.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20260206122928_CreateProductionRunBox")]
public partial class CreateProductionRunBox : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Id, the batch link, the flags and the created and updated timestamps are required;
        // BoxCode, LabeledAt and both user ids may be null.
        migrationBuilder.CreateTable(name: "ProductionRunBoxes", columns: table => new
            {
                Id = table.Column<Guid>(nullable: false),
                ProductionRunProductBatchId = table.Column<Guid>(nullable: false),
                BoxCode = table.Column<string>(nullable: true),
                IsManual = table.Column<bool>(nullable: false),
                IsConfirmed = table.Column<bool>(nullable: false),
                LabeledAt = table.Column<DateTime>(nullable: true),
                CreatedAt = table.Column<DateTime>(nullable: false),
                CreatedByUserId = table.Column<Guid>(nullable: true),
                UpdatedAt = table.Column<DateTime>(nullable: false),
                UpdatedByUserId = table.Column<Guid>(nullable: true),
                IsDeleted = table.Column<bool>(nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ProductionRunBoxes", x => x.Id);
                // No onDelete is given, so the builder's default of no action applies, and
                // ProductionRunProductBatches must already exist when this runs. Because the key
                // is declared inside CreateTable, it is part of the CREATE TABLE statement rather
                // than a separate AddForeignKey operation.
                table.ForeignKey(name: "FK_ProductionRunBoxes_ProductionRunProductBatches_ProductionRunProductBatchId", column: x => x.ProductionRunProductBatchId, principalTable: "ProductionRunProductBatches", principalColumn: "Id");
            });
        migrationBuilder.CreateIndex(name: "IX_ProductionRunBoxes_ProductionRunProductBatchId", table: "ProductionRunBoxes", column: "ProductionRunProductBatchId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
