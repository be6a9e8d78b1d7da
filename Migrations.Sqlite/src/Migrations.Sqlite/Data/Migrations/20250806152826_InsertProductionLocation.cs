/*
 * Entity Framework Core migration that adds one fixed row to the Locations table when applied and
 * deletes that same row, found by its Id, when rolled back. Up and Down share only the hard-coded
 * Id Guid. The row is active, virtual and not deleted, with name "Produção" and code "PRODUCTION".
 * It has no parent, country or user, and its timestamps are set to year 1.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250806152826_InsertProductionLocation")]
    public partial class InsertProductionLocation : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Applies the migration by inserting exactly one row with fixed values.
        /// </summary>
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Columns and values are paired by position, 21 of each, so adding or reordering an
            // entry on one side alone shifts every later value into the wrong column. For example,
            // the fifth value, the year-1 DateTime, lands in CreatedAt.
            migrationBuilder.InsertData(
                table: "Locations",
                columns: new[]
                {
                    "Id",
                    "Active",
                    "Address",
                    "CanStoreFinishedProducts",
                    "CreatedAt",
                    "CreatedByUserId",
                    "EggProducerCode",
                    "IsDeleted",
                    "IsVirtual",
                    "Name",
                    "PackingCentreCode",
                    "ParentId",
                    "PostalCode",
                    "City",
                    "TypeId",
                    "CanReceiveEggs",
                    "CanSupplyProductionComponents",
                    "Code",
                    "CountryId",
                    "UpdatedAt",
                    "UpdatedByUserId"
                },
                values: new object[]
                {
                    new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"),
                    true,
                    "",
                    true,
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null,
                    "",
                    false,
                    true,
                    "Produção",
                    "",
                    null,
                    "",
                    "",
                    new Guid("12f4180f-9b24-4907-a56e-e5497ac639ce"),
                    true,
                    true,
                    "PRODUCTION",
                    null,
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null
                });
        }

        /// <summary>
        /// Reverts the migration by removing only the row that Up inserted.
        /// </summary>
        protected override void Down(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The row is matched by Id alone, so this Guid must stay identical to the first value
            // in Up. Any changes made to the row after it was inserted are deleted along with it.
            migrationBuilder.DeleteData(
                table: "Locations",
                keyColumn: "Id",
                keyValue: new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"));
        }
    }
}
