/*
 * Seeds the TerminalScreens table without changing its schema. Up marks one existing screen row as
 * active and inserts a new active, non-deleted screen with code "productionConfirmation". Down
 * reverses both steps in the opposite order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250828131955_InsertProductionConfirmationIntoTerminalScreen")]
    public partial class InsertProductionConfirmationIntoTerminalScreen : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the IsActive column of the row with this Id changes; if no row has this Id,
            // nothing is updated.
            migrationBuilder.UpdateData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("50e3dfea-b4c4-4480-a2ff-922a7cb7081d"),
                column: "IsActive",
                value: true);

            // Inserting fails with a key conflict if a row with this Id already exists. Both
            // timestamps are DateTime.MinValue, and the user-id columns are null.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: ["Id", "Code", "CreatedAt", "CreatedByUserId", "IsActive", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId"],
                values: new object[] {
                    new Guid("fe306012-55e3-4aa2-85d6-9a72201883dc"),
                    "productionConfirmation",
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null,
                    true,
                    false,
                    "Produção - Confirmação",
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Deleting the inserted row first mirrors Up in reverse.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("fe306012-55e3-4aa2-85d6-9a72201883dc"));

            // Sets false whatever IsActive held before Up ran.
            migrationBuilder.UpdateData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValue: new Guid("50e3dfea-b4c4-4480-a2ff-922a7cb7081d"),
                column: "IsActive",
                value: false);
        }
    }
}
