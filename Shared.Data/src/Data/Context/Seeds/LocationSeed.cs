/*
 * Seeds three virtual system locations, for breakage losses, goods in transit and production. Each
 * is a top-level location with no parent, uses the warehouse location type, has no country, and
 * holds empty strings in every text field that has no value. Their Ids come from constants on
 * Location.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
namespace Shared.Data.Seeds;

internal static class LocationSeed
{
    /// <summary>
    /// Only the breakage location has CanReceiveEggs, CanStoreFinishedProducts and
    /// CanSupplyProductionComponents all false; the other two have all three true. IsTransit is set
    /// only on the in-transit row and IsProduction only on the production row, and each row leaves
    /// the other flag at its default.
    /// </summary>
    public static void Seed(ModelBuilder modelBuilder)
    {
        // The warehouse type referenced by TypeId is itself seeded in LocationTypeSeed.
        modelBuilder.Entity<Location>().HasData(
            new Location
            {
                Id = Location.BreakageLossId,
                Code = "BRKGE_LOSS",
                Name = "Quebras",
                ParentId = null,
                TypeId = LocationType.WarehouseId,
                IsActive = true,
                CanReceiveEggs = false,
                CanStoreFinishedProducts = false,
                CanSupplyProductionComponents = false,
                EggProducerCode = string.Empty,
                PackingCentreCode = string.Empty,
                Address = string.Empty,
                City = string.Empty,
                PostalCode = string.Empty,
                CountryId = null,
                IsVirtual = true
            },
            new Location
            {
                Id = Location.InTransitId,
                Code = "IN_TRANSIT",
                Name = "Em Transito",
                ParentId = null,
                TypeId = LocationType.WarehouseId,
                IsActive = true,
                CanReceiveEggs = true,
                CanStoreFinishedProducts = true,
                CanSupplyProductionComponents = true,
                EggProducerCode = string.Empty,
                PackingCentreCode = string.Empty,
                Address = string.Empty,
                City = string.Empty,
                PostalCode = string.Empty,
                CountryId = null,
                IsVirtual = true,
                IsTransit = true
            },
            new Location
            {
                Id = Location.ProductionId,
                Code = "PRODUCTION",
                Name = "Produção",
                ParentId = null,
                TypeId = LocationType.WarehouseId,
                IsActive = true,
                CanReceiveEggs = true,
                CanStoreFinishedProducts = true,
                CanSupplyProductionComponents = true,
                EggProducerCode = string.Empty,
                PackingCentreCode = string.Empty,
                Address = string.Empty,
                City = string.Empty,
                PostalCode = string.Empty,
                CountryId = null,
                IsVirtual = true,
                IsProduction = true
            }
        );
    }
}
