using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using SqlKata.Execution;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251006154118_BackfillEggGraderVirtualLocations")]
    public partial class BackfillEggGraderVirtualLocations : Migration
    {
        /// <inheritdoc />
        protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"
                INSERT INTO Locations (Id, Code, Name, ParentId, TypeId, Active, Address, City, PostalCode, CountryId, EggProducerCode, PackingCentreCode,
                                       CanStoreFinishedProducts, CanReceiveEggs, CanSupplyProductionComponents, IsVirtual, CreatedAt, UpdatedAt, IsDeleted)
                SELECT upper(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-A' || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6))),
                       g.Code, g.Name, g.PackingCenterLocationId, '12F4180F-9B24-4907-A56E-E5497AC639CE', 1, '', '', '', NULL, '', '', 1, 0, 1, 1, g.CreatedAt, g.UpdatedAt, 0
                FROM EggGraders g WHERE g.VirtualLocationId IS NULL AND g.IsDeleted = 0;
                UPDATE EggGraders SET VirtualLocationId = (SELECT l.Id FROM Locations l WHERE l.IsVirtual = 1 AND l.Code = EggGraders.Code AND l.IsDeleted = 0)
                WHERE VirtualLocationId IS NULL;");
        }
    }
}
