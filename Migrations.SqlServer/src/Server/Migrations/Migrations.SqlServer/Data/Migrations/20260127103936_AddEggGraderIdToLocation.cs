/*
 * Adds an optional link from each location to an egg grader: a nullable GUID column, an index on
 * it, and a foreign key to the egg graders' Id. Down removes these in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260127103936_AddEggGraderIdToLocation")]
    public partial class AddEggGraderIdToLocation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing location rows stay valid without a value.
            migrationBuilder.AddColumn<Guid>(
                name: "EggGraderId",
                table: "Locations",
                type: "uniqueidentifier",
                nullable: true);

            // Writes null into the new column for the seeded location with this key, so the row
            // matches the seed data the model records.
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

            // No delete rule is given, so EF Core uses no action: deleting an egg grader that a
            // location still references fails.
            migrationBuilder.AddForeignKey(
                name: "FK_Locations_EggGraders_EggGraderId",
                table: "Locations",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drop the constraint first, because SQL Server won't drop a column that a foreign key
            // still references.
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
