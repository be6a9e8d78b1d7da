/*
 * Seeds one more row into DocumentTypeDocumentStatusMappings and renumbers two existing rows, all
 * located by fixed Guid ids. Up moves the row with SortOrder 4 to 5 and the row with SortOrder 3
 * to 4, then inserts the new row at 3. Down deletes that row and puts the two SortOrder values
 * back.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250805143721_AddINProgressToOPDocumentTypeMappings")]
    /// <inheritdoc />
    public partial class AddINProgressToOPDocumentTypeMappings : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This row held SortOrder 4 before, as Down shows, so it moves down one place to 5.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("81562262-1746-4776-b21b-b28d642b1630"),
                column: "SortOrder",
                value: 5);

            // This row held 3 before and moves to 4, which frees position 3 for the inserted row.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("9853f953-9bd0-45f4-a8c6-7c1b4245bb7c"),
                column: "SortOrder",
                value: 4);

            // The values array matches the columns array by position, so both must change
            // together. The new row takes SortOrder 3, and only AllowEdit, CanBeCanceled and
            // CanBeSelected are true. Both timestamps are DateTime.MinValue and both user ids are
            // null.
            migrationBuilder.InsertData(
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "Id", "AllowEdit", "CanBeCanceled", "CanBeSelected", "CreatedAt", "CreatedByUserId", "DocumentStatusId", "DocumentTypeId", "IsDeleted", "IsFinal", "IsInitial", "MovesIncoming", "MovesOutgoing", "MovesStockIn", "MovesStockOut", "SortOrder", "UpdatedAt", "UpdatedByUserId" },
                values: new object[] { new Guid("9cbf5303-331c-48de-9a58-9d6789ed8746"), true, true, true, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null, new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, false, false, false, false, false, false, 3, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), null });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes the row that Up inserted, using the same Guid.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("9cbf5303-331c-48de-9a58-9d6789ed8746"));

            // Restores the earlier SortOrder 4.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("81562262-1746-4776-b21b-b28d642b1630"),
                column: "SortOrder",
                value: 4);

            // Back to 3, the position that the deleted row held.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("9853f953-9bd0-45f4-a8c6-7c1b4245bb7c"),
                column: "SortOrder",
                value: 3);
        }
    }
}
