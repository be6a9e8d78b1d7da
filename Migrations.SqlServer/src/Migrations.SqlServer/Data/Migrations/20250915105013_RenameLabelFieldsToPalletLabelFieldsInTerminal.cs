/*
 * Renames the four Label columns of Terminals to PalletLabel names, together with the
 * self-referencing foreign key and the index on the printer terminal column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>The SQLite migration of the same id, which the SQL Server set lacks and the later SQL Server migrations rest on.</summary>
[DbContext(typeof(AppDbContext))]
[Migration("20250915105013_RenameLabelFieldsToPalletLabelFieldsInTerminal")]
public partial class RenameLabelFieldsToPalletLabelFieldsInTerminal : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The key is dropped before the renames and added back after them, under a name that
        // carries the new column name.
        migrationBuilder.DropForeignKey("FK_Terminals_Terminals_LabelPrinterTerminalId", "Terminals");
        migrationBuilder.RenameColumn("LabelReport", "Terminals", "PalletLabelReport");
        migrationBuilder.RenameColumn("LabelPrinterTerminalId", "Terminals", "PalletLabelPrinterTerminalId");
        migrationBuilder.RenameColumn("LabelPrinter", "Terminals", "PalletLabelPrinter");
        migrationBuilder.RenameColumn("LabelNumCopies", "Terminals", "PalletLabelNumCopies");
        migrationBuilder.RenameIndex("IX_Terminals_LabelPrinterTerminalId", "IX_Terminals_PalletLabelPrinterTerminalId", "Terminals");
        // The key is re-created on the renamed column and still points at Terminals.Id, so the
        // table keeps referring to itself.
        migrationBuilder.AddForeignKey("FK_Terminals_Terminals_PalletLabelPrinterTerminalId", "Terminals", "PalletLabelPrinterTerminalId", "Terminals", principalColumn: "Id");
    }
}
