/*
 * Adds a required OperationTypeCode text column to the DocumentTypes table, then sets it for ten
 * rows picked by fixed Guid keys, giving each of those document types an operation type code. The
 * column must be added before any update, since each UpdateData call writes into it. The
 * attributes bind this step to AppDbContext and place it in the migration sequence by its
 * timestamped id.
 */
#pragma warning disable CS0162
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250519141918_AddOperationTypeToDocumentType")]
    public partial class AddOperationTypeToDocumentType : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in the table need a value when it is
            // added; they take the default until the updates below overwrite it, and any row not
            // listed keeps the default.
            migrationBuilder.AddColumn<string>(name: "OperationTypeCode", table: "DocumentTypes", nullable: false, defaultValue: "");
            // Each call updates one row matched on Id. Codes repeat across rows: two rows get
            // input, two purchaseOrder and two stockInitial, so a code does not identify a single
            // document type.
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), column: "OperationTypeCode", value: "stockInitial");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), column: "OperationTypeCode", value: "input");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), column: "OperationTypeCode", value: "input");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), column: "OperationTypeCode", value: "wasteOutput");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), column: "OperationTypeCode", value: "movement");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), column: "OperationTypeCode", value: "output");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), column: "OperationTypeCode", value: "productionOrder");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("4764d6a9-0999-444c-848a-c75010728f35"), column: "OperationTypeCode", value: "purchaseOrder");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), column: "OperationTypeCode", value: "purchaseOrder");
            migrationBuilder.UpdateData(table: "DocumentTypes", keyColumn: "Id", keyValue: new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), column: "OperationTypeCode", value: "stockInitial");
        }
    }
}
