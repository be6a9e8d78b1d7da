/*
 * Adds a required LotId column to ProductionRunSupplies, indexes it and links it by foreign key to
 * Lots.Id; Down removes the three in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(AppDbContext))]
    [Migration("20250722095803_AddLotIdToProductionRunSupply")]
    public partial class AddLotIdToProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in the table are filled with the given
            // default value when it is added.
            migrationBuilder.AddColumn<Guid>(
                name: "LotId",
                table: "ProductionRunSupplies",
                type: "TEXT",
                nullable: false,
                defaultValue: Guid.Empty);

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_LotId",
                table: "ProductionRunSupplies",
                column: "LotId");

            // With NoAction, deleting a Lot does not cascade to or clear the supply rows that
            // reference it.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplies_Lots_LotId",
                table: "ProductionRunSupplies",
                column: "LotId",
                principalTable: "Lots",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first because it depends on the LotId column, which is
            // dropped last.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplies_Lots_LotId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_LotId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropColumn(
                name: "LotId",
                table: "ProductionRunSupplies");
        }
    }
}
