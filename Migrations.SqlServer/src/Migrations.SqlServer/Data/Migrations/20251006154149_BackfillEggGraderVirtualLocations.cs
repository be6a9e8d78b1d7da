/*
 * Creates a virtual location for each non-deleted egg grader that has none, then links each grader
 * to it. Both steps run as one raw SQL batch in Up, with a fixed location type id.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;
using SqlKata;
using SqlKata.Execution;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251006154149_BackfillEggGraderVirtualLocations")]
    public partial class BackfillEggGraderVirtualLocations : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // The INSERT must run before the UPDATE, which finds each new location only by
            // matching Code among non-deleted virtual locations. Each location is parented to the
            // grader's packing-centre location and gets blank address fields.
            migrationBuilder.Sql(@"
                INSERT INTO Locations (Id, Code, Name, ParentId, TypeId, Active, Address, City, PostalCode, CountryId, EggProducerCode, PackingCentreCode,
                                       CanStoreFinishedProducts, CanReceiveEggs, CanSupplyProductionComponents, IsVirtual, CreatedAt, UpdatedAt, IsDeleted)
                SELECT NEWID(), g.Code, g.Name, g.PackingCenterLocationId, '12F4180F-9B24-4907-A56E-E5497AC639CE', 1, '', '', '', NULL, '', '', 1, 0, 1, 1, g.CreatedAt, g.UpdatedAt, 0
                FROM EggGraders g WHERE g.VirtualLocationId IS NULL AND g.IsDeleted = 0;
                UPDATE g SET VirtualLocationId = l.Id FROM EggGraders g JOIN Locations l ON l.IsVirtual = 1 AND l.Code = g.Code AND l.IsDeleted = 0
                WHERE g.VirtualLocationId IS NULL;");
        }
    }
}
