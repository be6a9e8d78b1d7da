/*
 * Seeds one row into ProductionStates when the migration is applied and deletes that same row on
 * rollback, matching it through the fixed Guid that both methods share.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250717121439_InsertStoppedProductionState")]
    public partial class InsertStoppedProductionState : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both timestamps are DateTime's minimum value (year 1) and both user ids are null, so
            // the seeded row carries no real audit data; IsDeleted false keeps it active.
            migrationBuilder.InsertData(
                table: "ProductionStates",
                columns: new[] { "Id", "Code", "Color", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId" },
                values: new object[,]
                {
                    { new Guid("8536e131-0c24-40bd-84a4-2e6fd70246bc"), "stopped", "#6C757D", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, false, "Parado", new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null }
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The row is found by Id alone, so this Guid must stay identical to the one in Up or
            // rollback removes nothing.
            migrationBuilder.DeleteData(
                table: "ProductionStates",
                keyColumn: "Id",
                keyValue: new Guid("8536e131-0c24-40bd-84a4-2e6fd70246bc"));
        }
    }
}
