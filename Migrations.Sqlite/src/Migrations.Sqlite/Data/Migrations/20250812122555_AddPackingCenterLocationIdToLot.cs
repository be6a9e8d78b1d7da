/*
 * Adds an optional link from each lot to a location: Up creates a nullable column on Lots, indexes
 * it and ties it to Locations.Id with a foreign key, while Down undoes these steps in reverse
 * order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250812122555_AddPackingCenterLocationIdToLot")]
    public partial class AddPackingCenterLocationIdToLot : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in Lots stay valid with a null value; the Guid is stored
            // as TEXT in SQLite.
            migrationBuilder.AddColumn<Guid>(
                name: "PackingCenterLocationId",
                table: "Lots",
                type: "TEXT",
                nullable: true);

            // An index on the new column speeds up finding lots by their packing center location.
            migrationBuilder.CreateIndex(
                name: "IX_Lots_PackingCenterLocationId",
                table: "Lots",
                column: "PackingCenterLocationId");

            // The constraint refers to the column, so it must come after AddColumn.
            migrationBuilder.AddForeignKey(
                name: "FK_Lots_Locations_PackingCenterLocationId",
                table: "Lots",
                column: "PackingCenterLocationId",
                principalTable: "Locations",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first because it refers to the column removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_Lots_Locations_PackingCenterLocationId",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_PackingCenterLocationId",
                table: "Lots");

            // Dropping the column discards every stored location link.
            migrationBuilder.DropColumn(
                name: "PackingCenterLocationId",
                table: "Lots");
        }
    }
}
