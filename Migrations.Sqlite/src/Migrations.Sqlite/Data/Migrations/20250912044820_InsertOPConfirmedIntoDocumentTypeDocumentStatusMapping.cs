/*
 * Edits seed rows in DocumentTypeDocumentStatusMappings through EF Core migration operations. Up
 * moves one existing mapping from SortOrder 5 to 6, clears IsFinal on a second mapping, and
 * inserts a new mapping at SortOrder 5. Down reverses these steps in the opposite order, so
 * rolling back restores the earlier rows exactly.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20250912044820_InsertOPConfirmedIntoDocumentTypeDocumentStatusMapping")]
public partial class InsertOPConfirmedIntoDocumentTypeDocumentStatusMapping : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Raising this row to 6 leaves SortOrder 5 for the row inserted below, so that row sorts
        // ahead of this one.
        migrationBuilder.UpdateData(
            table: "DocumentTypeDocumentStatusMappings",
            keyColumn: "Id",
            keyValue: new Guid("81562262-1746-4776-b21b-b28d642b1630"),
            column: "SortOrder",
            value: 6);

        // Once this is false, the inserted row is a final status for its document type and this
        // one is not.
        migrationBuilder.UpdateData(
            table: "DocumentTypeDocumentStatusMappings",
            keyColumn: "Id",
            keyValue: new Guid("9853f953-9bd0-45f4-a8c6-7c1b4245bb7c"),
            column: "IsFinal",
            value: false);

        // Columns and values pair by position, 18 each. The timestamps are DateTime.MinValue and
        // both user ids are null, so the row carries no creator. The flags make it final,
        // cancelable and selectable, not editable, and it moves stock in and out.
        migrationBuilder.InsertData(
            table: "DocumentTypeDocumentStatusMappings",
            columns: new[] { "Id", "AllowEdit", "CanBeCanceled", "CanBeSelected", "CreatedAt", "CreatedByUserId", "DocumentStatusId", "DocumentTypeId", "IsDeleted", "IsFinal", "IsInitial", "MovesIncoming", "MovesOutgoing", "MovesStockIn", "MovesStockOut", "SortOrder", "UpdatedAt", "UpdatedByUserId" },
            values: new object[] { new Guid("18a1cff6-e3b8-4c9d-a475-d2ceb0ee4062"), false, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, true, false, false, false, true, true, 5, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null });

    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Removes the row Up inserted, matched by the same Id.
        migrationBuilder.DeleteData(
            table: "DocumentTypeDocumentStatusMappings",
            keyColumn: "Id",
            keyValue: new Guid("18a1cff6-e3b8-4c9d-a475-d2ceb0ee4062"));

        // Restores the SortOrder of 5 that this row had before Up.
        migrationBuilder.UpdateData(
            table: "DocumentTypeDocumentStatusMappings",
            keyColumn: "Id",
            keyValue: new Guid("81562262-1746-4776-b21b-b28d642b1630"),
            column: "SortOrder",
            value: 5);

        // Restores the IsFinal flag that Up cleared.
        migrationBuilder.UpdateData(
            table: "DocumentTypeDocumentStatusMappings",
            keyColumn: "Id",
            keyValue: new Guid("9853f953-9bd0-45f4-a8c6-7c1b4245bb7c"),
            column: "IsFinal",
            value: true);

    }
}
