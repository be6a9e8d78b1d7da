/*
 * Renames the LabelCode column of the HandlingUnit table to HandlingUnitIdentifier, and renames
 * its index to match, with Down reversing both steps.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251016144918_RenameLabelCodeToHandlingUnitIdentifierInHandlingUnit")]
    public partial class RenameLabelCodeToHandlingUnitIdentifierInHandlingUnit : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming the column instead of dropping it and adding a new one keeps the stored
            // values.
            migrationBuilder.RenameColumn(
                name: "LabelCode",
                table: "HandlingUnit",
                newName: "HandlingUnitIdentifier");

            // The index is renamed in its own step, because renaming the column leaves the index
            // under its old IX_HandlingUnit_LabelCode name.
            migrationBuilder.RenameIndex(
                name: "IX_HandlingUnit_LabelCode",
                table: "HandlingUnit",
                newName: "IX_HandlingUnit_HandlingUnitIdentifier");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down restores the original column name, undoing the first step of Up.
            migrationBuilder.RenameColumn(
                name: "HandlingUnitIdentifier",
                table: "HandlingUnit",
                newName: "LabelCode");

            // The index gets its old name back too, so both names match the state before this
            // migration.
            migrationBuilder.RenameIndex(
                name: "IX_HandlingUnit_HandlingUnitIdentifier",
                table: "HandlingUnit",
                newName: "IX_HandlingUnit_LabelCode");
        }
    }
}
