/*
 * Evolves the SQLite schema through Entity Framework Core so that each terminal can optionally
 * point to an egg grader. Up adds a nullable GUID column to Terminals, indexes it, then ties it by
 * foreign key to the Id of EggGraders. Down undoes those three steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Migrations.Sqlite.Data;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250707110258_AddEggGraderIdToTerminal")]
    public partial class AddEggGraderIdToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing terminal rows simply get NULL and need no default value.
            migrationBuilder.AddColumn<Guid>(
                name: "EggGraderId",
                table: "Terminals",
                type: "TEXT",
                nullable: true);

            // Indexes the new column so lookups and joins by grader need not scan the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_Terminals_EggGraderId",
                table: "Terminals",
                column: "EggGraderId");

            // With no onDelete given, the constraint uses the default referential action.
            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_EggGraders_EggGraderId",
                table: "Terminals",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first because it depends on the column that is dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_EggGraders_EggGraderId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_EggGraderId",
                table: "Terminals");

            // Dropping the column discards every stored terminal-to-grader link.
            migrationBuilder.DropColumn(
                name: "EggGraderId",
                table: "Terminals");
        }
    }
}
