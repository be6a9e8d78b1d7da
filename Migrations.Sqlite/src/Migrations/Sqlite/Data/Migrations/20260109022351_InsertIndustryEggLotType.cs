/*
 * Adds one fixed lot type row to the LotTypes table as a schema migration, and removes it again on
 * rollback. Up and Down use the same hard-coded Guid key, so Down removes exactly the row Up
 * added. The attributes bind the migration to AppDbContext and give the identifier that places it
 * among the other migrations.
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
    [Migration("20260109022351_InsertIndustryEggLotType")]
    public partial class InsertIndustryEggLotType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The values array is positional: each entry fills the column at the same index, so
            // both lists must keep the same length and order. The requirement columns take text
            // levels such as none, required or optional. CreatedAt and UpdatedAt hold the smallest
            // DateTime, and both user ids are null.
            migrationBuilder.InsertData(
                table: "LotTypes",
                columns: new[]
                {
                    "Id",
                    "BestBeforeDateRequirement",
                    "Code",
                    "CreatedAt",
                    "CreatedByUserId",
                    "EggProducerCodeRequirement",
                    "EggProductionSystemRequirement",
                    "IsDeleted",
                    "LayDateRequirement",
                    "Name",
                    "ProductionDateRequirement",
                    "UpdatedAt",
                    "UpdatedByUserId",
                },
                values: new object[]
                {
                    new Guid("8275a595-2235-4c94-9874-7934f06525c3"),
                    "none",
                    "industry",
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null,
                    "required",
                    "required",
                    false,
                    "optional",
                    "Ovo Industria",
                    "optional",
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null,
                }
            );
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Matching on the Guid that Up inserted means only the seeded row is deleted. Changing
            // either copy of that Guid would break the rollback.
            migrationBuilder.DeleteData(
                table: "LotTypes",
                keyColumn: "Id",
                keyValue: new Guid("8275a595-2235-4c94-9874-7934f06525c3")
            );
        }
    }
}
