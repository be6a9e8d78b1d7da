/*
 * Adds an optional link from each location to an egg grader as an Entity Framework Core migration.
 * Up adds a nullable EggGraderId column to Locations, clears it on one fixed row, indexes it and
 * ties it to EggGraders.Id. Down undoes these steps in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20260127103801_AddEggGraderIdToLocation")]
    public partial class AddEggGraderIdToLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing locations stay valid without a grader; SQLite
            // keeps the Guid as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "EggGraderId",
                table: "Locations",
                type: "TEXT",
                nullable: true);

            // Sets the new column to null on the row with this fixed key, so that row matches the
            // model's data.
            migrationBuilder.UpdateData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"),
                column: "EggGraderId",
                value: null);

            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggGraderId",
                table: "Locations",
                column: "EggGraderId");

            // A null EggGraderId references no grader, so the constraint only checks rows that
            // have a value.
            migrationBuilder.AddForeignKey(
                name: "FK_Locations_EggGraders_EggGraderId",
                table: "Locations",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first, then the index, because both depend on the column that
            // is dropped last.
            migrationBuilder.DropForeignKey(
                name: "FK_Locations_EggGraders_EggGraderId",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_EggGraderId",
                table: "Locations");

            migrationBuilder.DropColumn(
                name: "EggGraderId",
                table: "Locations");
        }
    }
}
