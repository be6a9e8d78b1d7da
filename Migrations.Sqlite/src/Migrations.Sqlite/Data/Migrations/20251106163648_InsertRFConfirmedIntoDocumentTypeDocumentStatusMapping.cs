/*
 * An Entity Framework Core migration that, when applied, runs raw SQL to link document types 1 and
 * 2 with document status 18.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20251106163648_InsertRFConfirmedIntoDocumentTypeDocumentStatusMapping")]
public partial class InsertRFConfirmedIntoDocumentTypeDocumentStatusMapping : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Each VALUES tuple is (DocumentTypeId, DocumentStatusId), so one statement adds the two
        // mapping rows (1, 18) and (2, 18).
        migrationBuilder.Sql(@"    
            INSERT INTO 
            DocumentTypeDocumentStatus(DocumentTypeId, DocumentStatusId) 
            VALUES 
                (1, 18)
			   ,(2, 18)
                ;");
    }
}
