/*
 * Opens SortOrder slot 3 in DocumentTypeDocumentStatusMappings and inserts one new mapping row
 * there. Up first moves two existing rows down by one place, from 3 to 4 and from 4 to 5, and then
 * inserts the new row at 3. Down reverses this: it deletes the inserted row and then returns both
 * rows to their old positions. Rows are always found by their fixed Id values.
 */
#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    using System;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Shared.Data.DbContexts;

    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251106163648_InsertRFConfirmedIntoDocumentTypeDocumentStatusMapping")]
    public partial class InsertRFConfirmedIntoDocumentTypeDocumentStatusMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Moves this row from SortOrder 3 (its value as restored by Down) to 4. Slot 3 is
            // freed before the InsertData call below places the new row there.
            migrationBuilder.UpdateData(
                "DocumentTypeDocumentStatusMappings",
                "Id",
                new Guid("773c900d-85c1-4389-bc7f-54637dd0e183"),
                "SortOrder",
                4);

            // Moves this row from 4 to 5, keeping it after the row just moved to 4.
            migrationBuilder.UpdateData(
                "DocumentTypeDocumentStatusMappings",
                "Id",
                new Guid("b6c88e6f-3176-4f4e-9668-a092a4cdad43"),
                "SortOrder",
                5);

            // Columns and values pair by position, so both lists must keep the same length and
            // order. Here the row is initial, not final, and not deleted. Of the four Moves flags
            // only MovesIncoming is set. The audit user ids are null, and both timestamps hold the
            // minimum DateTime.
            migrationBuilder.InsertData(
                "DocumentTypeDocumentStatusMappings",
                [
                    "Id",
                    "AllowEdit",
                    "CanBeCanceled",
                    "CanBeSelected",
                    "CreatedAt",
                    "CreatedByUserId",
                    "DocumentStatusId",
                    "DocumentTypeId",
                    "IsDeleted",
                    "IsFinal",
                    "IsInitial",
                    "MovesIncoming",
                    "MovesOutgoing",
                    "MovesStockIn",
                    "MovesStockOut",
                    "SortOrder",
                    "UpdatedAt",
                    "UpdatedByUserId",
                ],
                [
                    new Guid("a7c522c1-9c0f-4964-b38f-ce1e47831632"),
                    true,
                    true,
                    true,
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null,
                    new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"),
                    new Guid("4764d6a9-0999-444c-848a-c75010728f35"),
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    3,
                    new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                    null,
                ]);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The inserted row is removed before the next step hands SortOrder 3 back, so the two
            // rows never share that value.
            migrationBuilder.DeleteData(
                "DocumentTypeDocumentStatusMappings",
                "Id",
                new Guid("a7c522c1-9c0f-4964-b38f-ce1e47831632"));

            // Restores the SortOrder this row had before Up ran.
            migrationBuilder.UpdateData(
                "DocumentTypeDocumentStatusMappings",
                "Id",
                new Guid("773c900d-85c1-4389-bc7f-54637dd0e183"),
                "SortOrder",
                3);

            migrationBuilder.UpdateData(
                "DocumentTypeDocumentStatusMappings",
                "Id",
                new Guid("b6c88e6f-3176-4f4e-9668-a092a4cdad43"),
                "SortOrder",
                4);
        }
    }
}
