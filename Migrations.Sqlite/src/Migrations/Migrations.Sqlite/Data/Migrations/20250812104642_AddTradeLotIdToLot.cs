/*
 * Adds an optional link from each Lots row to a TradeLots row. Up adds the column, then indexes
 * it, then ties it to TradeLots.Id, and Down removes these in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250812104642_AddTradeLotIdToLot")]
/// <inheritdoc />
public partial class AddTradeLotIdToLot : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing Lots rows get null and need no default value; the Guid is stored
        // as TEXT.
        migrationBuilder.AddColumn<Guid>(
            name: "TradeLotId",
            table: "Lots",
            type: "TEXT",
            nullable: true);

        migrationBuilder.CreateIndex(
            name: "IX_Lots_TradeLotId",
            table: "Lots",
            column: "TradeLotId");

        // With NoAction, deleting a TradeLots row is not cascaded to Lots that reference it.
        migrationBuilder.AddForeignKey(
            name: "FK_Lots_TradeLots_TradeLotId",
            table: "Lots",
            column: "TradeLotId",
            principalTable: "TradeLots",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The key and index depend on the column, so they are dropped before it.
        migrationBuilder.DropForeignKey(
            name: "FK_Lots_TradeLots_TradeLotId",
            table: "Lots");

        migrationBuilder.DropIndex(
            name: "IX_Lots_TradeLotId",
            table: "Lots");

        migrationBuilder.DropColumn(
            name: "TradeLotId",
            table: "Lots");
    }
}
