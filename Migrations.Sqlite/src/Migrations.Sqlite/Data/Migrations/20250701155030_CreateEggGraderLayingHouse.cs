/*
 * Creates the EggGraderLayingHouses table, which links an egg grader to a location and carries
 * created/updated audit columns and an IsDeleted flag, then indexes both link columns.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250701155030_CreateEggGraderLayingHouse")]
public partial class CreateEggGraderLayingHouse : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Both link columns are nullable, so a row may reference a grader, a location, either or
        // neither; Id gets no database default, so each insert must supply it.
        migrationBuilder.CreateTable(name: "EggGraderLayingHouses", columns: table => new
            {
                Id = table.Column<Guid>(nullable: false),
                EggGraderId = table.Column<Guid>(nullable: true),
                LocationId = table.Column<Guid>(nullable: true),
                CreatedAt = table.Column<DateTime>(nullable: false),
                CreatedByUserId = table.Column<Guid>(nullable: true),
                UpdatedAt = table.Column<DateTime>(nullable: false),
                UpdatedByUserId = table.Column<Guid>(nullable: true),
                IsDeleted = table.Column<bool>(nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraderLayingHouses", x => x.Id);
                // No onDelete is passed, so the builder's default referential action applies
                // instead of cascading deletes.
                table.ForeignKey(name: "FK_EggGraderLayingHouses_EggGraders_EggGraderId", column: x => x.EggGraderId, principalTable: "EggGraders", principalColumn: "Id");
                table.ForeignKey(name: "FK_EggGraderLayingHouses_Locations_LocationId", column: x => x.LocationId, principalTable: "Locations", principalColumn: "Id");
            });
        // These indexes are not unique, so the same grader and location pair may appear in several
        // rows.
        migrationBuilder.CreateIndex(name: "IX_EggGraderLayingHouses_EggGraderId", table: "EggGraderLayingHouses", column: "EggGraderId");
        migrationBuilder.CreateIndex(name: "IX_EggGraderLayingHouses_LocationId", table: "EggGraderLayingHouses", column: "LocationId");
    }

    /// <summary>
    /// EF Core creates migrations through a parameterless constructor, so this one must stay public
    /// and argument-free.
    /// </summary>
    public CreateEggGraderLayingHouse()
    {
    }
}
