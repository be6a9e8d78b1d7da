/*
 * Database migration that seeds one production state with code "draft" into the ProductionStates
 * table: Up inserts it under a fixed Id, and Down removes the row with that same Id.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250730165248_InsertDraftIntoProductionState")]
public partial class InsertDraftIntoProductionState : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Both audit timestamps are DateTime.MinValue and both user id columns are null, so no
        // user is recorded as creating or updating the row.
        migrationBuilder.InsertData(
            table: "ProductionStates",
            columns: new[] { "Id", "Code", "CreatedAt", "CreatedByUserId", "IsDeleted", "Name", "UpdatedAt", "UpdatedByUserId", "Color" },
            values: new object[] { Guid.Parse("8c5f1415-fd8c-41bf-afb4-01ab19cd724b"), "draft", DateTime.MinValue, null, false, "Rascunho", DateTime.MinValue, null, "#A0AEC0" }
        );
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Matches only on the Id that Up inserted, so the two Guid literals must stay identical.
        migrationBuilder.DeleteData(
            table: "ProductionStates",
            keyColumn: "Id",
            keyValue: Guid.Parse("8c5f1415-fd8c-41bf-afb4-01ab19cd724b")
        );
    }
}
