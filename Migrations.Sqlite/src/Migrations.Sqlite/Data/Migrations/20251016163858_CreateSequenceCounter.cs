/*
 * Creates the SequenceCounters table through an Entity Framework Core migration, with Id as
 * primary key and an optional link from SeriesId to the Series table. Up builds the table with its
 * constraints first, then indexes SeriesId, so the index step depends on the table already
 * existing.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20251016163858_CreateSequenceCounter")]
public partial class CreateSequenceCounter : Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // ScopeKeyHash and SeriesId may be null, so a row need not carry a scope hash or point to
        // a series; NextNumber is stored as a long.
        migrationBuilder.CreateTable(name: "SequenceCounters", columns: table => new
            {
                Id = table.Column<Guid>(nullable: false),
                SequenceScopeTypeCode = table.Column<int>(nullable: false),
                ScopeKeyHash = table.Column<string>(nullable: true),
                SeriesId = table.Column<Guid>(nullable: true),
                NextNumber = table.Column<long>(nullable: false),
                ConcurrencyVersion = table.Column<int>(nullable: false),
                CreatedAt = table.Column<DateTime>(nullable: false),
                CreatedByUserId = table.Column<Guid>(nullable: true),
                UpdatedAt = table.Column<DateTime>(nullable: false),
                UpdatedByUserId = table.Column<Guid>(nullable: true),
                IsDeleted = table.Column<bool>(nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SequenceCounters", x => x.Id);
                // No delete action is passed, so the migration builder's default of no action
                // applies; rows with a null SeriesId are not checked against Series.
                table.ForeignKey(name: "FK_SequenceCounters_Series_SeriesId", column: x => x.SeriesId, principalTable: "Series", principalColumn: "Id");
            });
        // The index is not marked unique, so several counters may share one SeriesId.
        migrationBuilder.CreateIndex(name: "IX_SequenceCounters_SeriesId", table: "SequenceCounters", column: "SeriesId");
    }
}
