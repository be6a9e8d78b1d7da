/*
 * Evolves the SQLite schema by adding a required text column to Locations and renaming one seeded
 * location type, and Down undoes both steps.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711163614_AddPackingCentreCodeToLocation")]
    public partial class AddPackingCentreCodeToLocation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is NOT NULL, existing rows take the default value when it is
            // added.
            migrationBuilder.AddColumn<string>(
                name: "PackingCentreCode",
                table: "Locations",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // Only the row with this fixed Id is renamed; if no row has that Id, nothing changes.
            migrationBuilder.UpdateData(
                table: "LocationTypes",
                keyColumn: "Id",
                keyValue: new Guid("1ffe4ebb-001e-4f62-84ae-466665ff6620"),
                column: "Name",
                value: "Centro de Classificação");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored code, so reapplying Up restores only the
            // default.
            migrationBuilder.DropColumn(
                name: "PackingCentreCode",
                table: "Locations");

            // Puts back the earlier name on the same seeded row.
            migrationBuilder.UpdateData(
                table: "LocationTypes",
                keyColumn: "Id",
                keyValue: new Guid("1ffe4ebb-001e-4f62-84ae-466665ff6620"),
                column: "Name",
                value: "Armazém Stock");
        }
    }
}
