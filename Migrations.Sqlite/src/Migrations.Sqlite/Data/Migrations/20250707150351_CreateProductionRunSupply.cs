/*
 * Creates the ProductionRunSupplies table through an Entity Framework Core migration registered
 * against AppDbContext for SQLite. Up declares the columns, a Guid primary key, two optional
 * foreign keys to Locations and Suppliers, and one index per foreign key column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250707150351_CreateProductionRunSupply")]
    public partial class CreateProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Nullable Guid columns let a row exist without a production run, pavilion or
            // supplier; only PavillionId and SupplierId get foreign keys below.
            migrationBuilder.CreateTable(name: "ProductionRunSupplies", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ProductionRunId = table.Column<Guid>(nullable: true),
                    MobaId = table.Column<int>(nullable: false),
                    EggSourceTypeCode = table.Column<int>(nullable: false),
                    PavillionId = table.Column<Guid>(nullable: true),
                    SupplierId = table.Column<Guid>(nullable: true),
                    EggProducerCode = table.Column<string>(nullable: true),
                    ZonesStr = table.Column<string>(nullable: true),
                    Quantity = table.Column<double>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // The key has no database default, so every insert must supply an Id value.
                    table.PrimaryKey("PK_ProductionRunSupplies", x => x.Id);
                    // No onDelete is passed, so the default NoAction applies: deleting a
                    // referenced location does not cascade to these rows.
                    table.ForeignKey(name: "FK_ProductionRunSupplies_Locations_PavillionId", column: x => x.PavillionId, principalTable: "Locations", principalColumn: "Id");
                    table.ForeignKey(name: "FK_ProductionRunSupplies_Suppliers_SupplierId", column: x => x.SupplierId, principalTable: "Suppliers", principalColumn: "Id");
                });
            // These indexes cover the two foreign key columns, speeding lookups and joins on
            // pavilion or supplier.
            migrationBuilder.CreateIndex(name: "IX_ProductionRunSupplies_PavillionId", table: "ProductionRunSupplies", column: "PavillionId");
            migrationBuilder.CreateIndex(name: "IX_ProductionRunSupplies_SupplierId", table: "ProductionRunSupplies", column: "SupplierId");
        }
    }
}
