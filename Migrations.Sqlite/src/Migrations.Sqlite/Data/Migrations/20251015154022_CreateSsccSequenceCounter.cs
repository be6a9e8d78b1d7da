/*
 * Entity Framework Core migration for the app's database context. Its Up step creates the
 * SsccSequenceCounters table, which holds a prefix, the next number, a version number, creation
 * and update timestamps with optional user ids, and a soft-delete flag.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20251015154022_CreateSsccSequenceCounter")]
public partial class CreateSsccSequenceCounter : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Prefix and the two user-id columns are the only nullable columns; NextNumber is a 64-bit
        // integer column.
        migrationBuilder.CreateTable(name: "SsccSequenceCounters", columns: table => new
            {
                Id = table.Column<Guid>(nullable: false),
                Prefix = table.Column<string>(nullable: true),
                NextNumber = table.Column<long>(nullable: false),
                Version = table.Column<int>(nullable: false),
                CreatedAt = table.Column<DateTime>(nullable: false),
                CreatedByUserId = table.Column<Guid>(nullable: true),
                UpdatedAt = table.Column<DateTime>(nullable: false),
                UpdatedByUserId = table.Column<Guid>(nullable: true),
                IsDeleted = table.Column<bool>(nullable: false)
            },
            constraints: table =>
            {
                // Id alone forms the primary key, and this migration adds no unique index on
                // Prefix.
                table.PrimaryKey("PK_SsccSequenceCounters", x => x.Id);
            });
    }
}
