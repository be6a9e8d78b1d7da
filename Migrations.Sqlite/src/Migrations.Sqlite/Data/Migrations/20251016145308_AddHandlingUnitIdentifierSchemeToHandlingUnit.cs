/*
 * Adds a required identifier-scheme text column to HandlingUnits, fills existing rows with 'lpn',
 * and drops the column on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
	[DbContext(typeof(AppDbContext))]
	[Migration("20251016145308_AddHandlingUnitIdentifierSchemeToHandlingUnit")]
	public partial class AddHandlingUnitIdentifierSchemeToHandlingUnit : Migration
	{
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			migrationBuilder.AddColumn<string>(
				name: "HandlingUnitIdentifierScheme",
				table: "HandlingUnits",
				type: "TEXT",
				nullable: false,
				defaultValue: "");
			// Must follow AddColumn: existing rows only receive the empty default there, and this
			// turns them into 'lpn'.
			migrationBuilder.Sql(
				"UPDATE HandlingUnits SET HandlingUnitIdentifierScheme = 'lpn' WHERE HandlingUnitIdentifierScheme = '' OR HandlingUnitIdentifierScheme IS NULL;");
		}

		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// Stored schemes are lost here, so re-running Up sets every row to 'lpn'.
			migrationBuilder.DropColumn(
				name: "HandlingUnitIdentifierScheme",
				table: "HandlingUnits");
		}
	}
}
