/*
 * Adds a table that links pack specs to locations, with audit columns and a soft-delete flag, as
 * one migration step for AppDbContext. The Migration attribute's id places it among the other
 * migrations, and Up builds the table, its keys and its indexes in one pass.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250603120009_PackSpecWarehouses")]
    public partial class PackSpecWarehouses : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Only the two user ids may be null, and no database default is set, so every insert
            // has to supply Id, both timestamps and IsDeleted.
            migrationBuilder.CreateTable(name: "PackSpecWarehouses", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    PackSpecId = table.Column<Guid>(nullable: false),
                    LocationId = table.Column<Guid>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecWarehouses", x => x.Id);
                    // No onDelete is given, so the key uses no action and deleting a pack spec
                    // still linked here is rejected.
                    table.ForeignKey(name: "FK_PackSpecWarehouses_PackSpecs_PackSpecId", column: x => x.PackSpecId, principalTable: "PackSpecs", principalColumn: "Id");
                    table.ForeignKey(name: "FK_PackSpecWarehouses_Locations_LocationId", column: x => x.LocationId, principalTable: "Locations", principalColumn: "Id");
                });
            // No unique index covers the PackSpecId and LocationId pair, so the same link can be
            // stored twice.
            migrationBuilder.CreateIndex(name: "IX_PackSpecWarehouses_PackSpecId", table: "PackSpecWarehouses", column: "PackSpecId");
            // Together with the PackSpecId index, this lets lookups start from either side without
            // a table scan.
            migrationBuilder.CreateIndex(name: "IX_PackSpecWarehouses_LocationId", table: "PackSpecWarehouses", column: "LocationId");
        }

        public PackSpecWarehouses()
        {
        }
    }
}
