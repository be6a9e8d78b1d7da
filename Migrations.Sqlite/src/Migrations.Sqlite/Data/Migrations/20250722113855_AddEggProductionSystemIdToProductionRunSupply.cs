/*
 * Adds an optional link from each production run supply to an egg production system, and removes
 * it again on rollback. Up creates a nullable Guid column, stored as TEXT in SQLite, then indexes
 * it and makes it a foreign key to EggProductionSystems.Id. Down undoes these steps in the reverse
 * order.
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
    [Migration("20250722113855_AddEggProductionSystemIdToProductionRunSupply")]
    public partial class AddEggProductionSystemIdToProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so rows that already exist stay valid without a value and a
            // supply may have no egg production system.
            migrationBuilder.AddColumn<Guid>(
                name: "EggProductionSystemId",
                table: "ProductionRunSupplies",
                type: "TEXT",
                nullable: true);

            // The index covers lookups on the new column, such as joins through the foreign key
            // added next.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_EggProductionSystemId",
                table: "ProductionRunSupplies",
                column: "EggProductionSystemId");

            // The constraint refers to the column, so it is added only after the column exists.
            migrationBuilder.AddForeignKey(
                name: "FK_ProductionRunSupplies_EggProductionSystems_EggProductionSystemId",
                table: "ProductionRunSupplies",
                column: "EggProductionSystemId",
                principalTable: "EggProductionSystems",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key depends on the column, so it is dropped first.
            migrationBuilder.DropForeignKey(
                name: "FK_ProductionRunSupplies_EggProductionSystems_EggProductionSystemId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_EggProductionSystemId",
                table: "ProductionRunSupplies");

            // The column goes last, after the constraint and index that use it; any stored links
            // are lost.
            migrationBuilder.DropColumn(
                name: "EggProductionSystemId",
                table: "ProductionRunSupplies");
        }
    }
}
