/*
 * Adds a single "stopped" row to the ProductionRunStatuses table when the migration is applied,
 * and removes it on rollback. Up and Down use the same fixed Guid, which ties the deleted row to
 * the inserted one.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20250722150240_InsertStoppedProductionRunStatus")]
public partial class InsertStoppedProductionRunStatus : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Each entry in values lines up by position with columns. So Id gets the Guid, Code is
        // "stopped", Name is "Parado", IsActive is true and IsDeleted is false. Both timestamps
        // are year 1 (DateTime.MinValue), and both user ids are null.
        migrationBuilder.InsertData(
            table: "ProductionRunStatuses",
            columns: new[]
            {
                "Id",
                "Code",
                "CreatedAt",
                "CreatedByUserId",
                "IsActive",
                "IsDeleted",
                "Name",
                "UpdatedAt",
                "UpdatedByUserId",
            },
            values: new object?[]
            {
                new Guid("47af2dc7-927f-486a-9c40-0f040eb23c46"),
                "stopped",
                new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                null,
                true,
                false,
                "Parado",
                new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                null,
            }
        );
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rows are matched by Id alone. This Guid must stay identical to the one in Up, or
        // rollback leaves the inserted row behind.
        migrationBuilder.DeleteData(
            table: "ProductionRunStatuses",
            keyColumn: "Id",
            keyValue: new Guid("47af2dc7-927f-486a-9c40-0f040eb23c46")
        );
    }
}
