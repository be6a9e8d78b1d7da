/*
 * Adds a required boolean UsesInTransitLocation column to the DocumentTypes table in SQLite and
 * then writes its value into twelve rows picked by fixed Id, turning it on for one and off for the
 * other eleven. Down removes the column again. Up must add the column before any of the row
 * updates, since each update writes to that column.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <summary>
    /// Sqlite data migration for AddUsesInTransitLocationToDocumentType
    /// </summary>
    /// <seealso cref="Migration" />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260218115356_AddUsesInTransitLocationToDocumentType")]
    public partial class AddUsesInTransitLocationToDocumentType : Migration
    {
        /// <summary>
        /// Ups the specified migration builder.
        /// </summary>
        /// <param name="migrationBuilder">The migration builder.</param>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no boolean type, so the bool is stored as INTEGER holding 0 or 1. Because
            // the column is not nullable, it needs a default: the default of false lets the column
            // be added to a table that already has rows, and every existing row starts at 0.
            migrationBuilder.AddColumn<bool>(
                name: "UsesInTransitLocation",
                table: "DocumentTypes",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // The column default has already set this row to false, so this update and the other
            // false ones leave the stored value as it is. They still record an explicit value for
            // each of the twelve Ids.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"),
                column: "UsesInTransitLocation",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("4764d6a9-0999-444c-848a-c75010728f35"),
                column: "UsesInTransitLocation",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"),
                column: "UsesInTransitLocation",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"),
                column: "UsesInTransitLocation",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"),
                column: "UsesInTransitLocation",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"),
                column: "UsesInTransitLocation",
                value: false);

            // This is the only row in Up set to true. After the migration, it is the one row with
            // this flag on among those written here.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"),
                column: "UsesInTransitLocation",
                value: true);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("a1bfca22-4622-489a-8cd7-af398c983009"),
                column: "UsesInTransitLocation",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"),
                column: "UsesInTransitLocation",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c"),
                column: "UsesInTransitLocation",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"),
                column: "UsesInTransitLocation",
                value: false);

            // This is the last of the twelve updates. Rows whose Id is not among them keep the
            // default false from AddColumn.
            migrationBuilder.UpdateData(
                table: "DocumentTypes",
                keyColumn: "Id",
                keyValue: new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"),
                column: "UsesInTransitLocation",
                value: false);
        }

        /// <summary>
        /// Downs the specified migration builder.
        /// </summary>
        /// <param name="migrationBuilder">The migration builder.</param>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored value, including the true set on one row
            // in Up. Applying Up again adds the column and writes the same twelve values afresh.
            migrationBuilder.DropColumn(
                name: "UsesInTransitLocation",
                table: "DocumentTypes");
        }
    }
}
