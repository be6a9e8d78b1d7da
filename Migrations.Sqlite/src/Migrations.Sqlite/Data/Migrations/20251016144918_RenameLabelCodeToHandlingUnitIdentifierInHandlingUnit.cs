/*
 * Renames the HandlingUnits table's LabelCode column to HandlingUnitIdentifier when applied, and
 * renames it back when reverted, so existing values keep their column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
[Migration("20251016144918_RenameLabelCodeToHandlingUnitIdentifierInHandlingUnit")]
public partial class RenameLabelCodeToHandlingUnitIdentifierInHandlingUnit : Migration
{
  protected override void Up(MigrationBuilder migrationBuilder)
  {
    migrationBuilder.RenameColumn(
        name: "LabelCode",
        table: "HandlingUnits",
        newName: "HandlingUnitIdentifier");
  }

  protected override void Down(MigrationBuilder migrationBuilder)
  {
    // Reverses Up with the two names swapped, so a rollback restores the original column name.
    migrationBuilder.RenameColumn(
        name: "HandlingUnitIdentifier",
        table: "HandlingUnits",
        newName: "LabelCode");
  }
}
