/*
 * Creates the ProductionRunProducts table for the AppDbContext model, where each row may point to
 * a production run, a product, a production state and a BOM. Up builds the table with its key and
 * foreign keys first, then adds one index per foreign-key column, since the indexes need the table
 * to exist.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250704031132_CreateProductionRunProduct")]
    public partial class CreateProductionRunProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // No column gives a store type, so the SQLite provider picks one from each CLR type.
            // The four link columns are nullable, so a row can exist without any parent, while
            // Quantity, SortOrder, both timestamps and IsDeleted must always hold a value.
            migrationBuilder.CreateTable(name: "ProductionRunProducts", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ProductionRunId = table.Column<Guid>(nullable: true),
                    ProductId = table.Column<Guid>(nullable: true),
                    ProductionStateId = table.Column<Guid>(nullable: true),
                    BOMId = table.Column<Guid>(nullable: true),
                    Quantity = table.Column<double>(nullable: false),
                    StartDate = table.Column<DateTime>(nullable: true),
                    EndDate = table.Column<DateTime>(nullable: true),
                    SortOrder = table.Column<int>(nullable: false),
                    LanesStr = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key column, so each row is identified by its Guid alone.
                    table.PrimaryKey("PK_ProductionRunProducts", x => x.Id);
                    // Each foreign key names only the principal table and its Id column and gives
                    // no delete action, so the referenced tables must already exist when this
                    // runs.
                    table.ForeignKey(name: "FK_ProductionRunProducts_ProductionRuns_ProductionRunId", column: x => x.ProductionRunId, principalTable: "ProductionRuns", principalColumn: "Id");
                    table.ForeignKey(name: "FK_ProductionRunProducts_Products_ProductId", column: x => x.ProductId, principalTable: "Products", principalColumn: "Id");
                    table.ForeignKey(name: "FK_ProductionRunProducts_ProductionStates_ProductionStateId", column: x => x.ProductionStateId, principalTable: "ProductionStates", principalColumn: "Id");
                    table.ForeignKey(name: "FK_ProductionRunProducts_BOMs_BOMId", column: x => x.BOMId, principalTable: "BOMs", principalColumn: "Id");
                });
            // Each foreign-key column gets its own non-unique index for lookups and joins from its
            // parent, so many rows may share one parent value.
            migrationBuilder.CreateIndex(name: "IX_ProductionRunProducts_ProductionRunId", table: "ProductionRunProducts", column: "ProductionRunId");
            migrationBuilder.CreateIndex(name: "IX_ProductionRunProducts_ProductId", table: "ProductionRunProducts", column: "ProductId");
            migrationBuilder.CreateIndex(name: "IX_ProductionRunProducts_ProductionStateId", table: "ProductionRunProducts", column: "ProductionStateId");
            migrationBuilder.CreateIndex(name: "IX_ProductionRunProducts_BOMId", table: "ProductionRunProducts", column: "BOMId");
        }
    }
}
