/*
 * Adds a required UnitsPerPackage decimal column with six decimal places to the packaging-material
 * and document-line allocation tables. It then fills the document-line column from the linked
 * packaging quantity. Down drops both columns, so the copied values are lost on rollback.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260324131500_AddUnitsPerPackageToDocumentLineAllocation")]
public partial class AddUnitsPerPackageToDocumentLineAllocation : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing rows get 0 because the column is non-null; packaging-material rows keep that 0,
        // since no later step fills them.
        migrationBuilder.AddColumn<decimal>(
            name: "UnitsPerPackage",
            table: "PackagingMaterialAllocations",
            type: "NUMERIC(18,6)",
            precision: 18,
            scale: 6,
            nullable: false,
            defaultValue: 0m);

        migrationBuilder.AddColumn<decimal>(
            name: "UnitsPerPackage",
            table: "DocumentLineAllocations",
            type: "NUMERIC(18,6)",
            precision: 18,
            scale: 6,
            nullable: false,
            defaultValue: 0m);

        // Runs after the column is added so the UPDATE can target it; rows with no
        // ProductPackagingId keep the default 0.
        migrationBuilder.Sql(@"
                UPDATE DocumentLineAllocations
                SET
                    UnitsPerPackage = (
                        SELECT ProductPackagings.Quantity
                        FROM ProductPackagings
                        WHERE ProductPackagings.Id = DocumentLineAllocations.ProductPackagingId
                    )
                WHERE ProductPackagingId IS NOT NULL
            ");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "UnitsPerPackage",
            table: "PackagingMaterialAllocations");

        migrationBuilder.DropColumn(
            name: "UnitsPerPackage",
            table: "DocumentLineAllocations");
    }
}
