/*
 * An Entity Framework Core migration that adds a required text column Gln to the Locations table
 * and removes it again when the migration is rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using System;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251008102444_AddGlnToLocation")]
    public partial class AddGlnToLocation : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, rows that already exist need a value, so each
            // one gets the empty-string default.
            migrationBuilder.AddColumn<string>(
                name: "Gln",
                table: "Locations",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // Sets Gln to an empty string on the single Locations row whose Id matches this Guid.
            migrationBuilder.UpdateData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"),
                column: "Gln",
                value: "");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any Gln values written after Up ran.
            migrationBuilder.DropColumn(
                name: "Gln",
                table: "Locations");
        }
    }
}
