/*
 * Adds four expedition-pallet label settings as columns on the Terminals table, so that a terminal
 * row can point at another terminal row. Up adds the columns, then an index, then a foreign key
 * from the new id column to Terminals.Id. Down undoes these steps in reverse: foreign key, index,
 * then columns.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251014071516_AddExpPalletLabelPrinterFieldsToTerminal")]
    /// <inheritdoc />
    public partial class AddExpPalletLabelPrinterFieldsToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Non-nullable with a default of 0, so rows that already exist get a copy count of 0
            // rather than failing the constraint.
            migrationBuilder.AddColumn<int>(
                name: "ExpPalletLabelNumCopies",
                table: "Terminals",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0
                );

            // The empty-string default fills this non-nullable column on existing rows.
            migrationBuilder.AddColumn<string>(
                name: "ExpPalletLabelPrinter",
                table: "Terminals",
                type: "TEXT",
                nullable: false,
                defaultValue: ""
);

            // The Guid is stored as SQLite TEXT and left nullable, so existing terminals start
            // with no linked terminal.
            migrationBuilder.AddColumn<Guid>(
                name: "ExpPalletLabelPrinterTerminalId",
                table: "Terminals",
                type: "TEXT",
                nullable: true
                );

            migrationBuilder.AddColumn<string>(
                name: "ExpPalletLabelReport",
                table: "Terminals",
                type: "TEXT",
                nullable: false,
                defaultValue: ""
);

            // The index is created before the foreign key that uses this column.
            migrationBuilder.CreateIndex(
                name: "IX_Terminals_ExpPalletLabelPrinterTerminalId",
                table: "Terminals",
                column: "ExpPalletLabelPrinterTerminalId"
);

            // Self-reference: the principal table is Terminals itself, so the value must match
            // some terminal's Id or be null.
            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Terminals_ExpPalletLabelPrinterTerminalId",
                table: "Terminals",
                column: "ExpPalletLabelPrinterTerminalId",
                principalTable: "Terminals",
                principalColumn: "Id"
);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first because it depends on the index and the column dropped
            // below.
            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Terminals_ExpPalletLabelPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_ExpPalletLabelPrinterTerminalId",
                table: "Terminals");

            // Dropping these columns discards any values stored in them.
            migrationBuilder.DropColumn(
                name: "ExpPalletLabelNumCopies",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "ExpPalletLabelPrinter",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "ExpPalletLabelPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "ExpPalletLabelReport",
                table: "Terminals");
        }
    }
}
