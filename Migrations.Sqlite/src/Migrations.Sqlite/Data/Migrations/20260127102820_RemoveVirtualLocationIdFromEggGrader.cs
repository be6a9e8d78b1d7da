/*
 * Removes the optional VirtualLocationId link from egg graders to locations in the SQLite schema,
 * and restores it on rollback. Up drops the foreign key, then its index, then the column; Down
 * rebuilds them in the opposite order, so each dependent object exists only while its column does.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable IDE1006

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260127102820_RemoveVirtualLocationIdFromEggGrader")]
public partial class RemoveVirtualLocationIdFromEggGrader : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The constraint references the column, so it has to go before the column is dropped.
        migrationBuilder.DropForeignKey(
            "FK_EggGraders_Locations_VirtualLocationId",
            "EggGraders");

        migrationBuilder.DropIndex(
            "IX_EggGraders_VirtualLocationId",
            "EggGraders");

        migrationBuilder.DropColumn(
            "VirtualLocationId",
            "EggGraders");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The column is nullable, so existing rows get null and need no default; the Guid is
        // stored as TEXT.
        migrationBuilder.AddColumn<Guid>(
            "VirtualLocationId",
            "EggGraders",
            "TEXT",
            nullable: true);

        migrationBuilder.CreateIndex(
            "IX_EggGraders_VirtualLocationId",
            "EggGraders",
            "VirtualLocationId");

        migrationBuilder.AddForeignKey(
            "FK_EggGraders_Locations_VirtualLocationId",
            "EggGraders",
            "VirtualLocationId",
            "Locations",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);
    }
}
