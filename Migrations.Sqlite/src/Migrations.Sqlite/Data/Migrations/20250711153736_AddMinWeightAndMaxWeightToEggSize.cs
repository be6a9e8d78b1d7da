/*
 * Migrates the EggSizes table by adding two REAL weight columns and filling four seeded rows with
 * weight ranges and new names. Up adds the columns before updating the rows, since those updates
 * write to them. Down drops the columns and puts back the earlier short names.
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
    [Migration("20250711153736_AddMinWeightAndMaxWeightToEggSize")]
    public partial class AddMinWeightAndMaxWeightToEggSize : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // MaxWeight is nullable so one size can have no upper bound.
            migrationBuilder.AddColumn<double>(
                name: "MaxWeight",
                table: "EggSizes",
                type: "REAL",
                nullable: true);

            // MinWeight is non-null, so existing rows get 0.0 at once; the updates below then set
            // each seeded row's real value.
            migrationBuilder.AddColumn<double>(
                name: "MinWeight",
                table: "EggSizes",
                type: "REAL",
                nullable: false,
                defaultValue: 0.0);

            // The four seeded ranges chain without gaps: Pequeno 0–53, Médio 53–63, Grande 63–73
            // and Gigante from 73 up. Each boundary is both one row's MaxWeight and the next row's
            // MinWeight. For example, 63.0 ends Médio and starts Grande, so whether a boundary is
            // inclusive depends on the code that compares weights.
            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new Guid("09c7dd48-541f-4172-b4b9-d6a42c5b5f0b"),
                columns: new[] { "MaxWeight", "MinWeight", "Name" },
                values: new object[] { 63.0, 53.0, "Médio" });

            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new Guid("3b977cc0-9196-4b79-91f7-bf2ddf70b290"),
                columns: new[] { "MaxWeight", "MinWeight", "Name" },
                values: new object[] { 53.0, 0.0, "Pequeno" });

            // A null MaxWeight leaves Gigante open-ended above 73.
            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new Guid("50022f69-ad05-428a-8db4-7a474164bbf0"),
                columns: new[] { "MaxWeight", "MinWeight", "Name" },
                values: new object[] { null, 73.0, "Gigante" });

            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new Guid("d617c125-032b-4c5e-b25d-15ed69346c68"),
                columns: new[] { "MaxWeight", "MinWeight", "Name" },
                values: new object[] { 73.0, 63.0, "Grande" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes both weight columns, so only Name can be restored on the seeded rows.
            migrationBuilder.DropColumn(
                name: "MaxWeight",
                table: "EggSizes");

            migrationBuilder.DropColumn(
                name: "MinWeight",
                table: "EggSizes");

            // Down returns each seeded row to its earlier short name, keyed by the same Id that Up
            // used.
            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new Guid("09c7dd48-541f-4172-b4b9-d6a42c5b5f0b"),
                column: "Name",
                value: "M");

            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new Guid("3b977cc0-9196-4b79-91f7-bf2ddf70b290"),
                column: "Name",
                value: "S");

            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new Guid("50022f69-ad05-428a-8db4-7a474164bbf0"),
                column: "Name",
                value: "XL");

            migrationBuilder.UpdateData(
                table: "EggSizes",
                keyColumn: "Id",
                keyValue: new Guid("d617c125-032b-4c5e-b25d-15ed69346c68"),
                column: "Name",
                value: "L");
        }
    }
}
