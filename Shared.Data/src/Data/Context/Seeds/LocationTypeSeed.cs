/*
 * Seeds the four system location types, building, egg production site, packing centre and
 * warehouse, each with IsSystem set and an Id from a LocationType constant.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
namespace Shared.Data.Seeds;

internal class LocationTypeSeed
{
    public static void Seed(ModelBuilder modelBuilder)
    {
        // The builder-lambda form configures the same entity as a direct HasData call would.
        modelBuilder.Entity<LocationType>(entity =>
        {
            // Each flag is held by one type only: building is the single root type, egg production
            // site is the single type that produces eggs, and warehouse is the single type with
            // stock. Packing centre has none of the three, and the virtual locations in
            // LocationSeed all use the warehouse type.
            entity.HasData(
                new LocationType
                {
                    Id = LocationType.BuildingId,
                    IsSystem = true,
                    HasStock = false,
                    IsRoot = true,
                    ProducesEggs = false,
                    Code = "building",
                    Name = "Edifício"
                },
                new LocationType
                {
                    Id = LocationType.EggProductionSiteId,
                    IsSystem = true,
                    HasStock = false,
                    IsRoot = false,
                    ProducesEggs = true,
                    Code = "egg_production_site",
                    Name = "Pavilhão Ovos"
                },
                new LocationType
                {
                    Id = LocationType.PackingCentreId,
                    IsSystem = true,
                    HasStock = false,
                    IsRoot = false,
                    ProducesEggs = false,
                    Code = "packing_centre",
                    Name = "Centro de Classificação"
                },
                new LocationType
                {
                    Id = LocationType.WarehouseId,
                    IsSystem = true,
                    HasStock = true,
                    IsRoot = false,
                    ProducesEggs = false,
                    Code = "warehouse",
                    Name = "Armazém Stock"
                });
        });
    }
}
