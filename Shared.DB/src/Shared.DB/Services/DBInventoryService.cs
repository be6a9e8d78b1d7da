/*
 * Derives stock without a stock table. GetMovesAsync turns each filtered allocation of a
 * stock-moving document into signed moves per location, and the public methods fold those moves.
 * GetStockLevelsAsync groups moves into levels and then loads the referenced products, packagings,
 * locations, handling units and lots with one query per kind. GetStockHistoryAsync lists the moves
 * one by one, and the handling-unit and per-product methods are built on the levels. Each call
 * reruns the whole computation over all matching allocations.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Stock from the documents' line allocations. The mapping of a document's type and status says what its allocations
/// do: MovesStockIn puts the quantity at the destination (location and handling unit), MovesStockOut takes it from the
/// origin, MovesOutgoing reserves it at the origin (it stays in stock but is no longer available).
/// Quantities are in the product's unit: the allocation's quantity times UOMToMainNumerator / UOMToMainDenominator.
/// </summary>
public class DBInventoryService(AppDbContext dbContext) : IInventoryService
{
    private readonly AppDbContext _dbContext = dbContext;

    public async Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter filter, bool showHandlingUnitsInLocation, bool includeZeroStock)
    {
        // With showHandlingUnitsInLocation false, all handling units of a location merge into one
        // level. Quantity is the signed sum of the moves and Reserved the sum of their
        // reservations. Example: +10 in, -4 out and 3 reserved at one key give Quantity 6 and
        // Available 3. With includeZeroStock false, a level netting to 0 is dropped even when
        // something is reserved.
        var levels = (await GetMovesAsync(filter))
            .GroupBy(m => new StockKey(m.ProductId, m.ProductPackagingId, m.LocationId, showHandlingUnitsInLocation ? m.HandlingUnitId : null, m.LotId),
                (key, group) => (Key: key, Quantity: group.Sum(m => m.Quantity), Reserved: group.Sum(m => m.Reserved)))
            .Where(l => includeZeroStock || l.Quantity != 0)
            .ToList();

        // The ids are cast to Guid? so that Contains matches the nullable Id columns in the
        // queries below.
        var productIds = levels.Select(l => (Guid?)l.Key.ProductId).Distinct().ToList();
        var packagingIds = levels.Select(l => l.Key.ProductPackagingId).Distinct().ToList();
        var locationIds = levels.Select(l => (Guid?)l.Key.LocationId).Distinct().ToList();
        var handlingUnitIds = levels.Select(l => l.Key.HandlingUnitId).Distinct().ToList();
        var lotIds = levels.Select(l => l.Key.LotId).Distinct().ToList();
        var products = await _dbContext.Products.AsNoTracking().Include(p => p.UOM).Where(p => productIds.Contains(p.Id)).ToDictionaryAsync(p => p.Id!.Value);
        var packagings = await _dbContext.ProductPackagings.AsNoTracking().Where(p => packagingIds.Contains(p.Id)).ToDictionaryAsync(p => p.Id!.Value);
        var locations = await _dbContext.Locations.AsNoTracking().Where(l => locationIds.Contains(l.Id)).ToDictionaryAsync(l => l.Id!.Value);
        var handlingUnits = await _dbContext.HandlingUnits.AsNoTracking().Where(h => handlingUnitIds.Contains(h.Id)).ToDictionaryAsync(h => h.Id!.Value);
        var lots = await _dbContext.Lots.AsNoTracking().Where(l => lotIds.Contains(l.Id)).ToDictionaryAsync(l => l.Id!.Value);

        return levels
            .Select(l =>
            {
                // Product and location are read by indexer, which throws when one did not load.
                // Packaging, handling unit and lot become null when their id is null or was not
                // found, and the unit is always the product's own, matching the conversion in
                // GetMovesAsync.
                var product = products[l.Key.ProductId];
                return new StockLevel(
                    product,
                    l.Key.ProductPackagingId is Guid packagingId ? packagings.GetValueOrDefault(packagingId) : null,
                    locations[l.Key.LocationId],
                    l.Key.HandlingUnitId is Guid handlingUnitId ? handlingUnits.GetValueOrDefault(handlingUnitId) : null,
                    l.Key.LotId is Guid lotId ? lots.GetValueOrDefault(lotId) : null,
                    product.UOM!,
                    l.Quantity,
                    l.Quantity - l.Reserved);
            })
            .ToList();
    }

    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter filter)
    {
        // Moves that net nothing, such as pure reservations, are left out. The rest become In or
        // Out by their sign with the absolute quantity (-5 becomes Out 5), keeping the document
        // order from GetMovesAsync.
        var moves = (await GetMovesAsync(filter)).Where(m => m.Quantity != 0).ToList();
        var locationIds = moves.Select(m => (Guid?)m.LocationId).Distinct().ToList();
        var locations = await _dbContext.Locations.AsNoTracking().Where(l => locationIds.Contains(l.Id)).ToDictionaryAsync(l => l.Id!.Value);
        return moves.Select(m => new StockMovement
        {
            LocationId = m.LocationId,
            Location = locations[m.LocationId],
            Direction = m.Quantity > 0 ? StockMovementDirection.In : StockMovementDirection.Out,
            Date = m.Date,
            Quantity = Math.Abs(m.Quantity)
        }).ToList();
    }

    public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId)
    {
        // Asks for levels per handling unit, with virtual locations included, only moves that
        // carry a handling unit, and no zero levels.
        var levels = await GetStockLevelsAsync(new InventoryFilter
        {
            LocationIds = [locationId],
            ProductTypeIds = productTypeId is Guid typeId ? [typeId] : null,
            HasHandlingUnit = true,
            IncludeVirtual = true
        }, true, false);
        // A unit is kept when any of its levels has stock above its reservations. DistinctBy keeps
        // one instance of a unit that holds several products, packagings or lots.
        return levels.Where(l => l.Available > 0).Select(l => l.HandlingUnit!).DistinctBy(h => h.Id).ToList();
    }

    /// <summary>
    /// Sums the non-zero levels of each product across locations, packagings and lots. A product
    /// with no such level is absent from the dictionary rather than mapped to 0.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter filter) =>
        (await GetStockLevelsAsync(filter, false, false))
            .GroupBy(l => l.Product.Id!.Value)
            .ToDictionary(g => g.Key, g => g.Sum(l => l.Quantity));

    /// <summary>
    /// One move per location an allocation touches that the filter keeps, in the order of their documents (date, then
    /// creation), a move out of the origin before the move into the destination: quantity in stock (+ in, - out) and
    /// quantity reserved.
    /// </summary>
    private async Task<List<Move>> GetMovesAsync(InventoryFilter filter)
    {
        // Only (type, status) pairs with at least one effect are loaded, and an allocation whose
        // document pair is absent is skipped in the loop below. ToDictionaryAsync throws if two
        // undeleted mappings share a pair.
        var mappings = await _dbContext.DocumentTypeDocumentStatusMappings.AsNoTracking()
            .Where(m => !m.IsDeleted && (m.MovesStockIn || m.MovesStockOut || m.MovesOutgoing))
            .ToDictionaryAsync(m => (m.DocumentTypeId, m.DocumentStatusId));

        // Filters on product, lot and either end's handling unit or location run in the database.
        // Because an allocation kept for one end still yields a move at its other end,
        // handling-unit and location filters are applied again per move at the end.
        var allocations = _dbContext.DocumentLineAllocations.AsNoTracking()
            .Where(a => !a.IsDeleted && !a.DocumentLine!.IsDeleted && !a.DocumentLine.Document!.IsDeleted && a.ProductId != null);
        if (filter.ProductIds != null)
            allocations = allocations.Where(a => filter.ProductIds.Contains(a.ProductId!.Value));
        if (filter.ProductTypeIds != null)
            allocations = allocations.Where(a => filter.ProductTypeIds.Contains(a.Product.ProductTypeId!.Value));
        // HasDefect true keeps products with an EggDefectId, and false keeps those without.
        if (filter.HasDefect is bool hasDefect)
            allocations = allocations.Where(a => (a.Product.EggDefectId != null) == hasDefect);
        if (filter.LotId != null)
            allocations = allocations.Where(a => a.LotId == filter.LotId);
        // Once a laying date or producer code is given, allocations without a lot drop out.
        if (filter.MinLayingDate != null)
            allocations = allocations.Where(a => a.Lot!.LayDate >= filter.MinLayingDate);
        if (filter.EggProducerCode != null)
            allocations = allocations.Where(a => a.Lot!.EggProducerCode == filter.EggProducerCode);
        if (filter.HandlingUnitId != null)
            allocations = allocations.Where(a => a.OriginHandlingUnitId == filter.HandlingUnitId || a.DestinationHandlingUnitId == filter.HandlingUnitId);
        if (filter.LocationIds != null)
            allocations = allocations.Where(a => filter.LocationIds.Contains(a.OriginLocationId!.Value)
                                                 || filter.LocationIds.Contains(a.DestinationLocationId!.Value));
        // The rows are read first and then ordered in memory by document date and then by document
        // creation. Because this ordering is stable, allocations that tie keep the order the
        // database returned.
        var rows = (await allocations.Select(a => new
        {
            a.DocumentLine!.Document!.DocumentTypeId,
            a.DocumentLine.Document.DocumentStatusId,
            a.DocumentLine.Document.Date,
            DocumentCreatedAt = a.DocumentLine.Document.CreatedAt,
            ProductId = a.ProductId!.Value,
            a.ProductPackagingId,
            a.LotId,
            a.OriginLocationId,
            a.OriginHandlingUnitId,
            a.DestinationLocationId,
            a.DestinationHandlingUnitId,
            a.Quantity,
            a.UOMToMainNumerator,
            a.UOMToMainDenominator
        }).ToListAsync()).OrderBy(r => r.Date).ThenBy(r => r.DocumentCreatedAt);

        // Virtual locations are excluded unless IncludeVirtual is set, and ExcludedLocationIds are
        // added to the set either way.
        HashSet<Guid> excludedLocationIds = filter.IncludeVirtual
            ? []
            : await _dbContext.Locations.AsNoTracking().Where(l => l.IsVirtual).Select(l => l.Id!.Value).ToHashSetAsync();
        excludedLocationIds.UnionWith(filter.ExcludedLocationIds ?? []);
        // BuildingId keeps the building and its direct children only, not deeper descendants.
        var buildingLocationIds = filter.BuildingId is Guid buildingId
            ? await _dbContext.Locations.AsNoTracking().Where(l => l.Id == buildingId || l.ParentId == buildingId).Select(l => l.Id!.Value).ToHashSetAsync()
            : null;

        var moves = new List<Move>();
        foreach (var row in rows)
        {
            if (!mappings.TryGetValue((row.DocumentTypeId, row.DocumentStatusId), out var mapping))
            {
                continue;
            }

            // Converts to the product's unit, where a zero numerator or denominator counts as 1 so
            // that a row without a ratio keeps its raw quantity. Example: 3 with numerator 30 and
            // denominator 1 gives 90, and 24 with numerator 1 and denominator 12 gives 2.
            var quantity = row.Quantity * (row.UOMToMainNumerator == 0 ? 1 : row.UOMToMainNumerator)
                                        / (row.UOMToMainDenominator == 0 ? 1 : row.UOMToMainDenominator);
            // With both MovesStockOut and MovesOutgoing, the stock leaves the origin and is also
            // recorded as reserved there. With MovesOutgoing alone the quantity stays (0) and only
            // the reservation counts. The origin move is added before the destination move.
            if (row.OriginLocationId is Guid origin && (mapping.MovesStockOut || mapping.MovesOutgoing))
            {
                moves.Add(new Move(row.ProductId, row.ProductPackagingId, origin, row.OriginHandlingUnitId, row.LotId,
                    mapping.MovesStockOut ? -quantity : 0, mapping.MovesOutgoing ? quantity : 0, row.Date));
            }
            // A mapping with both in and out yields two moves for one allocation, one per end,
            // which net to zero across the two locations.
            if (row.DestinationLocationId is Guid destination && mapping.MovesStockIn)
            {
                moves.Add(new Move(row.ProductId, row.ProductPackagingId, destination, row.DestinationHandlingUnitId, row.LotId, quantity, 0, row.Date));
            }
        }

        // These filters judge each move by its own location and handling unit, so a transfer
        // contributes only the ends that fall inside the wanted set. HasHandlingUnit true keeps
        // only moves whose own end has a unit.
        return moves
            .Where(m => filter.LocationIds == null || filter.LocationIds.Contains(m.LocationId))
            .Where(m => !excludedLocationIds.Contains(m.LocationId))
            .Where(m => buildingLocationIds == null || buildingLocationIds.Contains(m.LocationId))
            .Where(m => filter.HandlingUnitId == null || m.HandlingUnitId == filter.HandlingUnitId)
            .Where(m => filter.HasHandlingUnit == null || (m.HandlingUnitId != null) == filter.HasHandlingUnit)
            .ToList();
    }

    /// <summary>
    /// Value equality of the record makes moves with equal ids fall into one group.
    /// </summary>
    private sealed record StockKey(Guid ProductId, Guid? ProductPackagingId, Guid LocationId, Guid? HandlingUnitId, Guid? LotId);

    /// <summary>
    /// Quantity is signed (+ in, - out). Reserved holds the origin quantity under MovesOutgoing and
    /// 0 otherwise, and Date is the document's date.
    /// </summary>
    private sealed record Move(Guid ProductId, Guid? ProductPackagingId, Guid LocationId, Guid? HandlingUnitId, Guid? LotId,
        decimal Quantity, decimal Reserved, DateTime Date);
}
