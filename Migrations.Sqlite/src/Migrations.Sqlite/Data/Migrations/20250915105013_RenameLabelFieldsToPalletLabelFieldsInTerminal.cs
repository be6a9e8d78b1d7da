/*
 * Renames the four label-related columns of the Terminals table to carry a PalletLabel prefix,
 * together with the matching index and self-referencing foreign key, and Down reverses every step.
 * Both directions follow the same order: drop the foreign key, rename the columns, rename the
 * index, then re-create the key under the name matching the column. Up and Down must stay mirror
 * images so that rolling back restores the exact earlier column, index and constraint names.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250915105013_RenameLabelFieldsToPalletLabelFieldsInTerminal")]
    public partial class RenameLabelFieldsToPalletLabelFieldsInTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped before its column is renamed, because its name embeds the
            // old column name; it is re-added at the end under the new name.
            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Terminals_LabelPrinterTerminalId",
                table: "Terminals");

            // Only names change here; the column data and types are left as they are.
            migrationBuilder.RenameColumn(
                name: "LabelReport",
                table: "Terminals",
                newName: "PalletLabelReport");

            migrationBuilder.RenameColumn(
                name: "LabelPrinterTerminalId",
                table: "Terminals",
                newName: "PalletLabelPrinterTerminalId");

            migrationBuilder.RenameColumn(
                name: "LabelPrinter",
                table: "Terminals",
                newName: "PalletLabelPrinter");

            migrationBuilder.RenameColumn(
                name: "LabelNumCopies",
                table: "Terminals",
                newName: "PalletLabelNumCopies");

            // Renamed separately, since renaming the column does not change the index name, which
            // would otherwise keep the old Label wording.
            migrationBuilder.RenameIndex(
                name: "IX_Terminals_LabelPrinterTerminalId",
                table: "Terminals",
                newName: "IX_Terminals_PalletLabelPrinterTerminalId");

            // Self-referencing key: a terminal's PalletLabelPrinterTerminalId holds the Id of
            // another row in the same Terminals table.
            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Terminals_PalletLabelPrinterTerminalId",
                table: "Terminals",
                column: "PalletLabelPrinterTerminalId",
                principalTable: "Terminals",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down starts by dropping the key that Up created, so it must use the new constraint
            // name.
            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Terminals_PalletLabelPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.RenameColumn(
                name: "PalletLabelReport",
                table: "Terminals",
                newName: "LabelReport");

            migrationBuilder.RenameColumn(
                name: "PalletLabelPrinterTerminalId",
                table: "Terminals",
                newName: "LabelPrinterTerminalId");

            migrationBuilder.RenameColumn(
                name: "PalletLabelPrinter",
                table: "Terminals",
                newName: "LabelPrinter");

            migrationBuilder.RenameColumn(
                name: "PalletLabelNumCopies",
                table: "Terminals",
                newName: "LabelNumCopies");

            migrationBuilder.RenameIndex(
                name: "IX_Terminals_PalletLabelPrinterTerminalId",
                table: "Terminals",
                newName: "IX_Terminals_LabelPrinterTerminalId");

            // Restores the constraint under its earlier name, pointing at the restored
            // LabelPrinterTerminalId column.
            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Terminals_LabelPrinterTerminalId",
                table: "Terminals",
                column: "LabelPrinterTerminalId",
                principalTable: "Terminals",
                principalColumn: "Id");
        }
    }
}
