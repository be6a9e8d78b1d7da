/*
 * Adds a ProductUoms table that links a product to a unit of measure with a decimal factor, plus
 * audit columns and a soft-delete flag. The table has foreign keys to Products and UOM and an
 * index on each key column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251022172549_CreateProductUom")]
    public partial class CreateProductUom : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // ToBaseFactor is stored with precision 18 and scale 6, so it allows twelve digits
            // before the decimal point and six after.
            migrationBuilder.CreateTable(name: "ProductUoms", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ProductId = table.Column<Guid>(nullable: false),
                    UOMId = table.Column<Guid>(nullable: false),
                    ToBaseFactor = table.Column<decimal>(precision: 18, scale: 6, nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductUoms", x => x.Id);
                    // No delete action is given, so the default no-action rule applies and a
                    // product cannot be removed while its rows remain.
                    table.ForeignKey(name: "FK_ProductUoms_Products_ProductId", column: x => x.ProductId, principalTable: "Products", principalColumn: "Id");
                    table.ForeignKey(name: "FK_ProductUoms_UOM_UOMId", column: x => x.UOMId, principalTable: "UOM", principalColumn: "Id");
                });
            // The index is not unique, so the same product and unit pair may appear in more than
            // one row.
            migrationBuilder.CreateIndex(name: "IX_ProductUoms_ProductId", table: "ProductUoms", column: "ProductId");
            migrationBuilder.CreateIndex(name: "IX_ProductUoms_UOMId", table: "ProductUoms", column: "UOMId");
        }
    }
}
