/*
 * Seeds one DocumentTypes row when the migration is applied: a document type with code "DF" that
 * affects stock under the "input" operation type.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250521093751_InsertSupplierReturnIntoDocumentTypeTable")]
public partial class InsertSupplierReturnIntoDocumentTypeTable : Migration
{
    /// <inheritdoc />
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // Values map by position onto the column list. The fixed Guid gives the row the same key
        // in every database, and both timestamps are set to DateTime.MinValue.
        migrationBuilder.InsertData(table: "DocumentTypes", columns: ["Id", "Code", "Description", "AffectsStock", "OperationTypeCode", "CreatedAt", "UpdatedAt", "IsDeleted"], values: [new Guid("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c"), "DF", "Devolução ao Fornecedor", true, "input", DateTime.MinValue, DateTime.MinValue, false]);
    }

}
