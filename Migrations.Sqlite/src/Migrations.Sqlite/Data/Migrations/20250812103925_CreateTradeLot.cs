/*
 * Entity Framework Core migration that creates the TradeLots table, with an optional link from
 * each lot to a row in Products and an index on that link column.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250812103925_CreateTradeLot")]
    public partial class CreateTradeLot : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Only Id, CreatedAt, UpdatedAt and IsDeleted are required; every other column accepts
            // NULL, so a lot can be stored before its product, code or lay date is known.
            migrationBuilder.CreateTable(name: "TradeLots", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Code = table.Column<string>(nullable: true),
                    ProductId = table.Column<Guid>(nullable: true),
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
                    // No default is declared for Id here, so each insert has to supply the Guid
                    // itself.
                    table.PrimaryKey("PK_TradeLots", x => x.Id);
                    // Because ProductId is nullable, rows holding NULL are not checked against
                    // Products; no onDelete action is passed here.
                    table.ForeignKey(name: "FK_TradeLots_Products_ProductId", column: x => x.ProductId, principalTable: "Products", principalColumn: "Id");
                });
            // Indexing ProductId speeds up finding the lots for a product and the foreign-key
            // checks made when a product row is deleted or changed.
            migrationBuilder.CreateIndex(name: "IX_TradeLots_ProductId", table: "TradeLots", column: "ProductId");
        }
 }
}
