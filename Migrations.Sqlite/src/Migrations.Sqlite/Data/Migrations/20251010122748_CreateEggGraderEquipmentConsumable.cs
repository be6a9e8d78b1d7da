/*
 * Adds two tables through an Entity Framework Core migration: equipment items that may belong to
 * an egg grader, and consumables that may link an equipment item to a product and a unit of
 * measure with a usage rate per thousand eggs. Up builds the equipment table before the
 * consumables table, because the consumables table has a foreign key to it, and Down drops them in
 * the reverse order. Both tables carry the same audit columns and an IsDeleted flag.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20251010122748_CreateEggGraderEquipmentConsumable")]
    public partial class CreateEggGraderEquipmentConsumable : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // EggGraderId is nullable, so an equipment row can exist with no grader. EggGraderZone
            // is a non-null integer.
            migrationBuilder.CreateTable(name: "EggGraderEquipments", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EggGraderId = table.Column<Guid>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    EggGraderZone = table.Column<int>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderEquipments", x => x.Id);
                    // This key points at the EggGraders table, which this migration does not
                    // create, so that table must come from an earlier step.
                    table.ForeignKey(name: "FK_EggGraderEquipments_EggGraders_EggGraderId", column: x => x.EggGraderId, principalTable: "EggGraders", principalColumn: "Id");
                });
            // Indexes the foreign key column so that joins and lookups from a grader to its
            // equipment do not scan the whole table.
            migrationBuilder.CreateIndex(name: "IX_EggGraderEquipments_EggGraderId", table: "EggGraderEquipments", column: "EggGraderId");
            // The RatePerThousandEggs column has precision 18 and scale 6. It holds up to 12
            // digits before the decimal point and 6 after, so a rate such as 0.125 is stored as
            // 0.125000.
            migrationBuilder.CreateTable(name: "EggGraderEquipmentConsumables", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    EggGraderEquipmentId = table.Column<Guid>(nullable: true),
                    ProductId = table.Column<Guid>(nullable: true),
                    UOMId = table.Column<Guid>(nullable: true),
                    RatePerThousandEggs = table.Column<decimal>(precision: 18, scale: 6, nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderEquipmentConsumables", x => x.Id);
                    // All three foreign keys on this table are nullable. A consumable can
                    // therefore lack any of its equipment, product or unit of measure.
                    table.ForeignKey(name: "FK_EggGraderEquipmentConsumables_EggGraderEquipments_EggGraderEquipmentId", column: x => x.EggGraderEquipmentId, principalTable: "EggGraderEquipments", principalColumn: "Id");
                    table.ForeignKey(name: "FK_EggGraderEquipmentConsumables_Products_ProductId", column: x => x.ProductId, principalTable: "Products", principalColumn: "Id");
                    table.ForeignKey(name: "FK_EggGraderEquipmentConsumables_UOM_UOMId", column: x => x.UOMId, principalTable: "UOM", principalColumn: "Id");
                });
            // Each of the three foreign key columns gets its own index, matching the pattern used
            // for the equipment table.
            migrationBuilder.CreateIndex(name: "IX_EggGraderEquipmentConsumables_EggGraderEquipmentId", table: "EggGraderEquipmentConsumables", column: "EggGraderEquipmentId");
            migrationBuilder.CreateIndex(name: "IX_EggGraderEquipmentConsumables_ProductId", table: "EggGraderEquipmentConsumables", column: "ProductId");
            migrationBuilder.CreateIndex(name: "IX_EggGraderEquipmentConsumables_UOMId", table: "EggGraderEquipmentConsumables", column: "UOMId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The consumables table goes first because its rows reference EggGraderEquipments.
            // Dropping the parent first could break that reference.
            migrationBuilder.DropTable(
                name: "EggGraderEquipmentConsumables");

            migrationBuilder.DropTable(
                name: "EggGraderEquipments");
        }
    }
}
