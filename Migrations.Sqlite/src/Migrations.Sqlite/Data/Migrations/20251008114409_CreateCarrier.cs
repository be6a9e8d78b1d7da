/*
 * Adds an Entity Framework Core migration that creates the Carriers table for AppDbContext. The
 * Migration attribute's identifier starts with a timestamp, and EF Core orders migrations by that
 * identifier when applying them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251008114409_CreateCarrier")]
public partial class CreateCarrier : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Only Id, the CreatedAt and UpdatedAt timestamps and the IsDeleted flag are required.
        // Every descriptive text column and both user-id columns accept null, so a carrier row can
        // be inserted with just those four values.
        migrationBuilder.CreateTable(name: "Carriers", columns: table => new
            {
                Id = table.Column<Guid>(nullable: false),
                Code = table.Column<string>(nullable: true),
                Name = table.Column<string>(nullable: true),
                Gln = table.Column<string>(nullable: true),
                Nif = table.Column<string>(nullable: true),
                CarrierTypeCode = table.Column<string>(nullable: true),
                Address = table.Column<string>(nullable: true),
                City = table.Column<string>(nullable: true),
                PostalCode = table.Column<string>(nullable: true),
                CreatedAt = table.Column<DateTime>(nullable: false),
                CreatedByUserId = table.Column<Guid>(nullable: true),
                UpdatedAt = table.Column<DateTime>(nullable: false),
                UpdatedByUserId = table.Column<Guid>(nullable: true),
                IsDeleted = table.Column<bool>(nullable: false)
            },
            constraints: table =>
            {
                // Id is the single-column primary key, so two carriers can never share a Guid.
                table.PrimaryKey("PK_Carriers", x => x.Id);
            });
    }

    /// <summary>
    /// The constructor does no work, so creating the migration has no side effects before Up runs.
    /// </summary>
    public CreateCarrier()
    {
    }
}
