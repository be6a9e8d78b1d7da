/*
 * Creates the LotSequenceCounters table for the AppDbContext model when this migration is applied.
 * The attributes bind the migration to that context and give its ID, which EF Core uses to order
 * and record applied migrations. Up defines each column and the primary key.
 */
namespace Migrations.Sqlite.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;

    [DbContext(typeof(AppDbContext))]
    [Migration("20250829153816_CreateLotSequenceCounter")]
    public partial class CreateLotSequenceCounter : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Each row pairs a production date with a sequence number and carries audit and
            // soft-delete columns; only the two user IDs accept null.
            migrationBuilder.CreateTable(name: "LotSequenceCounters", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ProductionDate = table.Column<DateTime>(nullable: false),
                    SequenceNumber = table.Column<int>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // The Guid Id is the only key; this migration declares no index or uniqueness
                    // on ProductionDate.
                    table.PrimaryKey("PK_LotSequenceCounters", x => x.Id);
                });
        }
    }
}
