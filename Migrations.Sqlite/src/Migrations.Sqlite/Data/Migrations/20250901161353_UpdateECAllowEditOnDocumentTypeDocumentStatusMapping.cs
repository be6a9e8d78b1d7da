/*
 * Sets AllowEdit to true on two fixed rows of DocumentTypeDocumentStatusMappings, found by their
 * Guid Id, and Down sets the same two rows back to false. The attributes bind the migration to
 * AppDbContext and give the id that Entity Framework Core uses to order and record it.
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
    [Migration("20250901161353_UpdateECAllowEditOnDocumentTypeDocumentStatusMapping")]
    public partial class UpdateECAllowEditOnDocumentTypeDocumentStatusMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each UpdateData call becomes one UPDATE matched on a single Id, changing only the
            // AllowEdit column of that row.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("327ae01d-bdac-40e5-818c-03866fc9e3b8"),
                column: "AllowEdit",
                value: true);

            // The second mapping row gets the same change, independent of the first call.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("8a566abc-bb9e-447b-b89f-6eb69cc0dbdc"),
                column: "AllowEdit",
                value: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down writes false to both rows whatever AllowEdit held before Up ran.
            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("327ae01d-bdac-40e5-818c-03866fc9e3b8"),
                column: "AllowEdit",
                value: false);

            migrationBuilder.UpdateData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumn: "Id",
                keyValue: new Guid("8a566abc-bb9e-447b-b89f-6eb69cc0dbdc"),
                column: "AllowEdit",
                value: false);
        }
    }
}
