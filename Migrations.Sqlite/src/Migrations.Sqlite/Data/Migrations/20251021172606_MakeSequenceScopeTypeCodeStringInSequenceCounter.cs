/*
 * Schema migration that switches the SequenceScopeTypeCode column of SequenceCounters from integer
 * to text storage, with Down restoring the integer column; both directions keep the column
 * non-nullable.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251021172606_MakeSequenceScopeTypeCodeStringInSequenceCounter")]
    public partial class MakeSequenceScopeTypeCodeStringInSequenceCounter : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the declared type changes; no values are remapped here, so under SQLite's TEXT
            // affinity an existing code stored as 3 reads back as '3'.
            migrationBuilder.AlterColumn<string>(
                name: "SequenceScopeTypeCode",
                table: "SequenceCounters",
                type: "TEXT",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up; under INTEGER affinity only stored text that looks like a whole number,
            // such as '3', converts back to 3.
            migrationBuilder.AlterColumn<int>(
                name: "SequenceScopeTypeCode",
                table: "SequenceCounters",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT");
        }
    }
}
