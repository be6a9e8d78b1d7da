/*
 * Gives each Terminals row two optional links to other Terminals rows, each a nullable Guid column
 * with an index and a foreign key onto Terminals.Id, added in the order column, index, key.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250409103452_AddPrinterTerminalIdFieldsToTerminal")]
    public partial class AddPrinterTerminalIdFieldsToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing terminals get no value and need no default.
            migrationBuilder.AddColumn<Guid>(name: "DocumentPrinterTerminalId", table: "Terminals", nullable: true);
            migrationBuilder.CreateIndex(name: "IX_Terminals_DocumentPrinterTerminalId", table: "Terminals", column: "DocumentPrinterTerminalId");
            // Runs after the column is added, and the key rejects any non-null value that matches
            // no existing Terminals Id.
            migrationBuilder.AddForeignKey(name: "FK_Terminals_Terminals_DocumentPrinterTerminalId", table: "Terminals", column: "DocumentPrinterTerminalId", principalTable: "Terminals", principalColumn: "Id");
            // The same three steps are repeated for the label link.
            migrationBuilder.AddColumn<Guid>(name: "LabelPrinterTerminalId", table: "Terminals", nullable: true);
            migrationBuilder.CreateIndex(name: "IX_Terminals_LabelPrinterTerminalId", table: "Terminals", column: "LabelPrinterTerminalId");
            migrationBuilder.AddForeignKey(name: "FK_Terminals_Terminals_LabelPrinterTerminalId", table: "Terminals", column: "LabelPrinterTerminalId", principalTable: "Terminals", principalColumn: "Id");
        }
    }
}
