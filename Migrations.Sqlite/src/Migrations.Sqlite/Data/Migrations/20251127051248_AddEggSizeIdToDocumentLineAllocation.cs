/*
 * Adds an optional egg size reference to each document line allocation, indexes it and ties it to
 * EggSizes.Id by a foreign key; Down undoes these steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20251127051248_AddEggSizeIdToDocumentLineAllocation")]
public partial class AddEggSizeIdToDocumentLineAllocation : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Nullable, so existing allocation rows simply get null and need no default value; TEXT is
        // how this schema stores Guid values in SQLite.
        migrationBuilder.AddColumn<Guid>(
            name: "EggSizeId",
            table: "DocumentLineAllocations",
            type: "TEXT",
            nullable: true);

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_EggSizeId",
            table: "DocumentLineAllocations",
            column: "EggSizeId");

        // NoAction does not cascade, so deleting an egg size that allocations still reference is
        // refused when foreign keys are enforced.
        migrationBuilder.AddForeignKey(
            name: "FK_DocumentLineAllocations_EggSizes_EggSizeId",
            table: "DocumentLineAllocations",
            column: "EggSizeId",
            principalTable: "EggSizes",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The key goes first because it depends on the column dropped last.
        migrationBuilder.DropForeignKey(
            name: "FK_DocumentLineAllocations_EggSizes_EggSizeId",
            table: "DocumentLineAllocations");

        migrationBuilder.DropIndex(
            name: "IX_DocumentLineAllocations_EggSizeId",
            table: "DocumentLineAllocations");

        migrationBuilder.DropColumn(
            name: "EggSizeId",
            table: "DocumentLineAllocations");
    }
}
