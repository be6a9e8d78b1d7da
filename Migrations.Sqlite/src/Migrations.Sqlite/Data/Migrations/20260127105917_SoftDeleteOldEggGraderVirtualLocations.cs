#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260127105917_SoftDeleteOldEggGraderVirtualLocations")]
public partial class SoftDeleteOldEggGraderVirtualLocations : Migration
{
	/// <summary>
	/// Rows are only flagged, never removed; the IsDeleted = 0 filter makes a rerun change nothing,
	/// and other farm types keep UPPER/LOWER.
	/// </summary>
	protected override void Up(MigrationBuilder migrationBuilder)
	{
		// Soft delete old UPPER and LOWER VirtualLocations for all Egg Graders
		// Replaced by UPPER-AUTO, UPPER-CALIB, LOWER-AUTO, LOWER-CALIB
		migrationBuilder.Sql(@"
UPDATE VirtualLocations 
SET IsDeleted = 1 
WHERE FarmId IN (
    SELECT Id FROM Farms 
    WHERE FarmType = 'Egg Grading'
) 
AND Code IN ('UPPER', 'LOWER')
AND IsDeleted = 0;
");
	}
}
