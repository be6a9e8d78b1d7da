#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250908142454_CreateDocumentProductionBatch")]
    public partial class CreateDocumentProductionBatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(name: "DocumentProductionBatches", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    DocumentId = table.Column<Guid>(nullable: false),
                    ProductionBatchId = table.Column<Guid>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentProductionBatches", x => x.Id);
                    table.ForeignKey(name: "FK_DocumentProductionBatches_Documents_DocumentId", column: x => x.DocumentId, principalTable: "Documents", principalColumn: "Id");
                    table.ForeignKey(name: "FK_DocumentProductionBatches_ProductionBatches_ProductionBatchId", column: x => x.ProductionBatchId, principalTable: "ProductionBatches", principalColumn: "Id");
                });
            migrationBuilder.CreateIndex(name: "IX_DocumentProductionBatches_DocumentId", table: "DocumentProductionBatches", column: "DocumentId");
            migrationBuilder.CreateIndex(name: "IX_DocumentProductionBatches_ProductionBatchId", table: "DocumentProductionBatches", column: "ProductionBatchId");
        }
    }
}
