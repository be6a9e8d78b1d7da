/*
 * Adds an optional link from each production run supply row to a row in the status table, and
 * removes it again on rollback. Up creates the column, then an index on it, then the foreign key.
 * Down undoes these steps in reverse order, so nothing still depends on the column when it is
 * dropped.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250717153915_AddProductionRunSupplyStatusIdToProductionRunSupply")]
    public partial class AddProductionRunSupplyStatusIdToProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so rows already in the table get null here and need no
            // default value. SQLite stores the Guid as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "ProductionRunSupplyStatusId",
                table: "ProductionRunSupplies",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_ProductionRunSupplyStatusId",
                table: "ProductionRunSupplies",
                column: "ProductionRunSupplyStatusId");

            // Each non-null value in the new column must match an Id in the status table.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplies_ProductionRunSupplyStatuses_ProductionRunSupplyStatusId",
                table: "ProductionRunSupplies",
                column: "ProductionRunSupplyStatusId",
                principalTable: "ProductionRunSupplyStatuses",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first because it still refers to the column dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplies_ProductionRunSupplyStatuses_ProductionRunSupplyStatusId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_ProductionRunSupplyStatusId",
                table: "ProductionRunSupplies");

            // Dropping the column discards every stored status link. Running Up again brings the
            // column back with null in every row.
            migrationBuilder.DropColumn(
                name: "ProductionRunSupplyStatusId",
                table: "ProductionRunSupplies");
        }
    }
}
