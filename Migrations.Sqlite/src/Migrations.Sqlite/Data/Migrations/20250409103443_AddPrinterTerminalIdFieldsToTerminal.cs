/*
 * Gives each Terminals row two optional links to other Terminals rows, one for document printing
 * and one for label printing. Each link is built the same way: a nullable Guid column, an index on
 * it, then a foreign key to Terminals.Id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250409103443_AddPrinterTerminalIdFieldsToTerminal")]
    public partial class AddPrinterTerminalIdFieldsToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null and need no printer terminal.
            migrationBuilder.AddColumn<Guid>(name: "DocumentPrinterTerminalId", table: "Terminals", nullable: true);
            migrationBuilder.CreateIndex(name: "IX_Terminals_DocumentPrinterTerminalId", table: "Terminals", column: "DocumentPrinterTerminalId");
            // No onDelete is passed, so deleting a referenced terminal does not cascade to rows
            // pointing at it.
            migrationBuilder.AddForeignKey(name: "FK_Terminals_Terminals_DocumentPrinterTerminalId", table: "Terminals", column: "DocumentPrinterTerminalId", principalTable: "Terminals", principalColumn: "Id");
            // Independent of the document column, so both may reference the same terminal, or the
            // row itself.
            migrationBuilder.AddColumn<Guid>(name: "LabelPrinterTerminalId", table: "Terminals", nullable: true);
            migrationBuilder.CreateIndex(name: "IX_Terminals_LabelPrinterTerminalId", table: "Terminals", column: "LabelPrinterTerminalId");
            migrationBuilder.AddForeignKey(name: "FK_Terminals_Terminals_LabelPrinterTerminalId", table: "Terminals", column: "LabelPrinterTerminalId", principalTable: "Terminals", principalColumn: "Id");
        }
    }
}
