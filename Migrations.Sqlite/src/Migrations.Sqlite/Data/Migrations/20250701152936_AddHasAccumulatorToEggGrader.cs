/*
 * Entity Framework Core migration that adds a required boolean HasAccumulator column to the
 * EggGraders table, with Down undoing exactly what Up adds.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250701152936_AddHasAccumulatorToEggGrader")]
    public partial class AddHasAccumulatorToEggGrader : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no boolean type, so the flag is stored as INTEGER; the false default
            // fills existing rows with 0, satisfying the non-null constraint.
            migrationBuilder.AddColumn<bool>(
                name: "HasAccumulator",
                table: "EggGraders",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards stored flags; reapplying Up resets every row to false.
            migrationBuilder.DropColumn(
                name: "HasAccumulator",
                table: "EggGraders");
        }
    }
}
