/*
 * Creates the TerminalPrinters table, whose rows each belong to one existing Terminals row, and
 * indexes that link so printers can be looked up by terminal.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250408154903_AddTerminalPrinters")]
    public partial class AddTerminalPrinters : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Id and TerminalId are required Guids, while Name and Printer may be null. The audit
            // timestamps are required, but the user ids recorded with them are optional.
            migrationBuilder.CreateTable(name: "TerminalPrinters", columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    TerminalId = table.Column<Guid>(nullable: false),
                    Name = table.Column<string>(nullable: true),
                    Printer = table.Column<string>(nullable: true),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    CreatedByUserId = table.Column<Guid>(nullable: true),
                    UpdatedAt = table.Column<DateTime>(nullable: false),
                    UpdatedByUserId = table.Column<Guid>(nullable: true),
                    IsDeleted = table.Column<bool>(nullable: false)
                },
                constraints: table =>
                {
                    // No default value is set for Id, so every insert must supply its Guid.
                    table.PrimaryKey("PK_TerminalPrinters", x => x.Id);
                    // With no onDelete given, the action is NoAction, so a terminal that still has
                    // printers cannot be deleted while foreign keys are enforced.
                    table.ForeignKey(name: "FK_TerminalPrinters_Terminals_TerminalId", column: x => x.TerminalId, principalTable: "Terminals", principalColumn: "Id");
                });
            // The index is not unique, so one terminal may have several printers.
            migrationBuilder.CreateIndex(name: "IX_TerminalPrinters_TerminalId", table: "TerminalPrinters", column: "TerminalId");
        }
    }
}
