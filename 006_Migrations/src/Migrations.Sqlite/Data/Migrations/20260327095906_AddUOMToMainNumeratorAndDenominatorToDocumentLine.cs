using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260327095906_AddUOMToMainNumeratorAndDenominatorToDocumentLine")]
public partial class AddUOMToMainNumeratorAndDenominatorToDocumentLine : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.AddColumn<long>(
            name: "UOMToMainDenominator",
            table: "DocumentLines",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0L);

        migrationBuilder.AddColumn<long>(
            name: "UOMToMainNumerator",
            table: "DocumentLines",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0L);


        migrationBuilder.Sql($@"
                UPDATE DocumentLines
                SET
                    UOMToMainNumerator = CASE WHEN UOMTOMainFactor > 1 THEN UOMTOMainFactor else 1 END,
                    UOMToMainDenominator = CASE WHEN UOMTOMainFactor < 1 THEN ROUND(1 / UOMTOMainFactor,0) else 1 END
            ");


    }



    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "UOMToMainDenominator",
            table: "DocumentLines");

        migrationBuilder.DropColumn(
            name: "UOMToMainNumerator",
            table: "DocumentLines");
    }
}
