/*
 * Adds two production states, "confirmed" (named Confirmado) and "paused" (named Pausado), to the
 * ProductionStates table with fixed Guid Ids, and Down removes exactly those two rows again by the
 * same Ids.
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
    [Migration("20251121125011_InsertPausedAndConfirmedIntoProductionState")]
    public partial class InsertPausedAndConfirmedIntoProductionState : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each row lists its values in the order of the columns array; both timestamps are
            // year 1 with Unspecified kind, and both user ids are null.
            migrationBuilder.InsertData(
                table: "ProductionStates",
                columns: new[] { "Id", "Code", "Color", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("181ea5e8-6161-449d-abd2-e92a87bf876d"), "confirmed", "#1976D2", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Confirmado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null },
                    { new Guid("fb27836c-0f0d-4be2-a23e-8f85db834cca"), "paused", "#6C757D", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Pausado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rows are matched by Id alone, so they are removed even if their Code, Name or Color
            // was edited after Up ran.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("181ea5e8-6161-449d-abd2-e92a87bf876d"));

            // This delete is independent of the one above, so their order does not matter.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("fb27836c-0f0d-4be2-a23e-8f85db834cca"));
        }
    }
}
