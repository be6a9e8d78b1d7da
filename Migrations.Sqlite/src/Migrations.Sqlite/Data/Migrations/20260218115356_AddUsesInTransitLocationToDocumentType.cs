/*
 * Adds a required boolean column, UsesInTransitLocation, to the DocumentTypes table when the
 * migration is applied, and drops it again when the migration is reverted.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260218115356_AddUsesInTransitLocationToDocumentType")]
    public partial class AddUsesInTransitLocationToDocumentType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite stores the bool as INTEGER, and existing rows receive false because the
            // column is NOT NULL and needs a default value to be added.
            migrationBuilder.AddColumn<bool>(
                name: "UsesInTransitLocation",
                table: "DocumentTypes",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting discards every stored value, so applying Up again resets all rows to
            // false.
            migrationBuilder.DropColumn(
                name: "UsesInTransitLocation",
                table: "DocumentTypes");
        }
    }
}
