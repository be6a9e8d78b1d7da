/*
 * Adds an optional link from each handling unit to a pack spec: a nullable PackSpecId column on
 * HandlingUnits, an index on it, and a foreign key to PackSpecs.Id. Down removes these in the
 * reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20251022082848_AddPackSpecIdToHandlingUnit")]
public partial class AddPackSpecIdToHandlingUnit : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable so existing handling unit rows stay valid without a pack spec; the Guid is
        // stored as TEXT.
        migrationBuilder.AddColumn<Guid>(
            name: "PackSpecId",
            table: "HandlingUnits",
            type: "TEXT",
            nullable: true);

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_PackSpecId",
            table: "HandlingUnits",
            column: "PackSpecId");

        // With NoAction, deleting a pack spec is not passed on to the handling units that
        // reference it.
        migrationBuilder.AddForeignKey(
            name: "FK_HandlingUnits_PackSpecs_PackSpecId",
            table: "HandlingUnits",
            column: "PackSpecId",
            principalTable: "PackSpecs",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The constraint is dropped first because it depends on the column removed last, which
        // reverses Up's order.
        migrationBuilder.DropForeignKey(
            name: "FK_HandlingUnits_PackSpecs_PackSpecId",
            table: "HandlingUnits");

        migrationBuilder.DropIndex(
            name: "IX_HandlingUnits_PackSpecId",
            table: "HandlingUnits");

        migrationBuilder.DropColumn(
            name: "PackSpecId",
            table: "HandlingUnits");
    }
}
