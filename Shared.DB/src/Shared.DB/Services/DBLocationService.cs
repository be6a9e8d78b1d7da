/*
 * Serves locations: a filtered list whose criteria combine with AND, and the per-track virtual
 * locations of an egg grader, created on demand. GetVirtualForEggGraderAsync reads the grader and
 * keeps its virtual locations whose track number is in range. For each missing track it adds a
 * location through the inherited AddAsync, so each creation raises its own created event.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBLocationService(AppDbContext dbContext, IRepository<Location> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Location>(dbContext, repository, entityEventStore), ILocationService
{
    public Task<List<Location>> GetAllAsync(LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var query = Query(includes, includeDeleted);
        // An empty Ids list keeps no location, and a null one keeps all.
        if (filter?.Ids != null)
        {
            query = query.Where(l => filter.Ids.Contains(l.Id!.Value));
        }
        if (filter?.ParentId != null)
        {
            query = query.Where(l => l.ParentId == filter.ParentId);
        }
        // ProducesEggs and HasStock test the location's type, while CanReceiveEggs tests the
        // location itself.
        if (filter?.ProducesEggs is bool producesEggs)
        {
            query = query.Where(l => l.Type!.ProducesEggs == producesEggs);
        }
        if (filter?.HasStock is bool hasStock)
        {
            query = query.Where(l => l.Type!.HasStock == hasStock);
        }
        if (filter?.CanReceiveEggs is bool canReceiveEggs)
        {
            query = query.Where(l => l.CanReceiveEggs == canReceiveEggs);
        }
        return query.ToListAsync();
    }

    /// <summary>
    /// The grader's virtual locations, one per track (1 … NumTracks), where what is loaded on that track stands;
    /// the missing ones are made as the grader's virtual locations were: under its packing centre, a warehouse.
    /// </summary>
    public async Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId)
    {
        var eggGrader = await _dbContext.EggGraders.AsNoTracking().FirstOrDefaultAsync(g => g.Id == eggGraderId)
            ?? throw new Exception("Classificadora não encontrada");

        // Locations that are not virtual or whose track is out of range are ignored, so a track
        // that has only such locations gets a new one.
        var locations = (await _repository.GetByAsync(l => l.EggGraderId, eggGraderId))
            .Where(l => l.IsVirtual && l.EggGraderTrackNum >= 1 && l.EggGraderTrackNum <= eggGrader.NumTracks)
            .ToList();
        // Example: NumTracks 4 with virtual locations on tracks 1 and 3 creates tracks 2 and 4.
        // Each new code is the grader's code, a dash and the track number, and NumTracks 0 returns
        // an empty list.
        for (var track = 1; track <= eggGrader.NumTracks; track++)
        {
            if (locations.Any(l => l.EggGraderTrackNum == track))
            {
                continue;
            }

            var location = new Location
            {
                Code = $"{eggGrader.Code}-{track}",
                Name = $"{eggGrader.Name} - Pista {track}",
                ParentId = eggGrader.PackingCenterLocationId,
                TypeId = LocationType.WarehouseId,
                IsActive = true,
                CanStoreFinishedProducts = true,
                CanSupplyProductionComponents = true,
                IsVirtual = true,
                EggGraderId = eggGraderId,
                EggGraderTrackNum = track
            };
            // Each track is saved on its own, so if a save throws, the tracks created before it
            // stay and a later call fills in the rest.
            await AddAsync(location);
            locations.Add(location);
        }
        return locations.OrderBy(l => l.EggGraderTrackNum).ToList();
    }
}
