/*
 * Adds two boolean flag columns to the Locations table and marks one row as production; rollback
 * drops both columns.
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
    [Migration("20260218114033_AddIsProductionAndIsTransitToLocation")]
    public partial class AddIsProductionAndIsTransitToLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite stores the flag as INTEGER, and because the column is non-nullable, the false
            // default gives every existing row 0.
            migrationBuilder.AddColumn<bool>(
                name: "IsProduction",
                table: "Locations",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "IsTransit",
                table: "Locations",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // This must run after both AddColumn calls because it writes to those new columns;
            // only the row with this key changes.
            migrationBuilder.UpdateData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"),
                columns: new[] { "IsProduction", "IsTransit" },
                values: new object[] { true, false });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards their values, so re-running Up restores only the
            // defaults and this one row.
            migrationBuilder.DropColumn(
                name: "IsProduction",
                table: "Locations");

            migrationBuilder.DropColumn(
                name: "IsTransit",
                table: "Locations");
        }
    }
}
