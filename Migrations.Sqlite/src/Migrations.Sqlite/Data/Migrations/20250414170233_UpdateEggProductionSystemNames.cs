/*
 * Renames four seeded rows of the EggProductionSystems table when the migration is applied. Up
 * runs four UpdateData calls, and each one emits a single UPDATE that matches a row by its Id and
 * overwrites only its Name column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations {
  [DbContext(typeof(AppDbContext))]
  [Migration("20250414170233_UpdateEggProductionSystemNames")]
  public partial class UpdateEggProductionSystemNames : Migration
  {
      /// <inheritdoc />
      protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
      {
          // Each call affects only the row whose Id equals this Guid, so these keys must stay
          // identical to the Ids the rows were seeded with.
          migrationBuilder.UpdateData(table: "EggProductionSystems", keyColumn: "Id", keyValue: new Guid("22d00a39-55a7-40c9-9b3d-725ee3cc0e26"), column: "Name", value: "Biológico");
          migrationBuilder.UpdateData(table: "EggProductionSystems", keyColumn: "Id", keyValue: new Guid("0bd5ca39-2d49-4a13-a272-00b17d92e2d2"), column: "Name", value: "Ar Livre");
          migrationBuilder.UpdateData(table: "EggProductionSystems", keyColumn: "Id", keyValue: new Guid("0b895690-9c81-48ea-a8c0-8209c86b3baa"), column: "Name", value: "Solo");
          // The names are written exactly as given, accented characters included.
          migrationBuilder.UpdateData(table: "EggProductionSystems", keyColumn: "Id", keyValue: new Guid("1ff59cca-cda7-49c8-aad9-bceb0e667323"), column: "Name", value: "Gaiolas Melhoradas");
      }
 }

} // namespace Migrations.Sqlite.Data.Migrations
