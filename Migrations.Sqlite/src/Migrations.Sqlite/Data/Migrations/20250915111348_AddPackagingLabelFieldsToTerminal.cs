/*
 * EF Core migration for SQLite that adds packaging-label settings to the Terminals table. Up adds
 * four columns, one of them a nullable link from a terminal to another terminal, then indexes that
 * link and turns it into a foreign key. Down undoes this in reverse order, removing the key and
 * index before the columns they depend on.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250915111348_AddPackagingLabelFieldsToTerminal")]
    public partial class AddPackagingLabelFieldsToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows that already exist get 0 here, because a non-nullable column needs a value for
            // them.
            migrationBuilder.AddColumn<int>(
                name: "PackagingLabelNumCopies",
                table: "Terminals",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Existing terminals get an empty string, not null, so the column can stay
            // non-nullable.
            migrationBuilder.AddColumn<string>(
                name: "PackagingLabelPrinter",
                table: "Terminals",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // The Guid is stored as TEXT in SQLite. Nullable means existing rows, and any terminal
            // without a linked printer terminal, hold no reference.
            migrationBuilder.AddColumn<Guid>(
                name: "PackagingLabelPrinterTerminalId",
                table: "Terminals",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "PackagingLabelReport",
                table: "Terminals",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // Indexes the link column so lookups and key checks on it avoid scanning the whole
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_Terminals_PackagingLabelPrinterTerminalId",
                table: "Terminals",
                column: "PackagingLabelPrinterTerminalId");

            // Self-reference: the column points at the Id of another row in the same Terminals
            // table.
            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Terminals_PackagingLabelPrinterTerminalId",
                table: "Terminals",
                column: "PackagingLabelPrinterTerminalId",
                principalTable: "Terminals",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first, because it depends on the index and on the column
            // dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Terminals_PackagingLabelPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_PackagingLabelPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "PackagingLabelNumCopies",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "PackagingLabelPrinter",
                table: "Terminals");

            // Dropped only after the key and index that use it are gone.
            migrationBuilder.DropColumn(
                name: "PackagingLabelPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "PackagingLabelReport",
                table: "Terminals");
        }
    }
}
