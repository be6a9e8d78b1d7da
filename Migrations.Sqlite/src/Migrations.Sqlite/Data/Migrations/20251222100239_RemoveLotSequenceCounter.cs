/*
 * Entity Framework Core migration for AppDbContext whose Up step deletes the LotSequenceCounters
 * table from the database schema.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251222100239_RemoveLotSequenceCounter")]
    public partial class RemoveLotSequenceCounter : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Dropping the table also discards every row it holds, and this migration does not
            // copy that data anywhere first.
            migrationBuilder.DropTable(name: "LotSequenceCounters");
        }
    }
}
