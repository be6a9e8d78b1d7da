using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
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
        var mappings = await _dbContext.DocumentTypeDocumentStatusMappings.AsNoTracking()
            .Where(m => !m.IsDeleted && (m.MovesStockIn || m.MovesStockOut || m.MovesOutgoing))
            .ToDictionaryAsync(m => (m.DocumentTypeId, m.DocumentStatusId));

        var allocations = _dbContext.DocumentLineAllocations.AsNoTracking()
            .Where(a => !a.IsDeleted && !a.DocumentLine!.IsDeleted && !a.DocumentLine.Document!.IsDeleted && a.ProductId != null);
        if (filter.ProductIds != null)
        {
            allocations = allocations.Where(a => filter.ProductIds.Contains(a.ProductId!.Value));
        }
        if (filter.LocationIds != null)
        {
            allocations = allocations.Where(a => filter.LocationIds.Contains(a.OriginLocationId!.Value)
                                                 || filter.LocationIds.Contains(a.DestinationLocationId!.Value));
        }
        var rows = await allocations.Select(a => new
        {
            a.DocumentLine!.Document!.DocumentTypeId,
            a.DocumentLine.Document.DocumentStatusId,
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
        }).ToListAsync();

        // One movement per location an allocation touches: (key, quantity in stock, quantity reserved).
        var movements = new List<(StockKey Key, decimal Quantity, decimal Reserved)>();
        foreach (var row in rows)
        {
            if (!mappings.TryGetValue((row.DocumentTypeId, row.DocumentStatusId), out var mapping))
            {
                continue;
            }

            var quantity = row.Quantity * (row.UOMToMainNumerator == 0 ? 1 : row.UOMToMainNumerator)
                                        / (row.UOMToMainDenominator == 0 ? 1 : row.UOMToMainDenominator);
            if (row.DestinationLocationId is Guid destination && mapping.MovesStockIn)
            {
                movements.Add((new StockKey(row.ProductId, row.ProductPackagingId, destination,
                    showHandlingUnitsInLocation ? row.DestinationHandlingUnitId : null, row.LotId), quantity, 0));
            }
            if (row.OriginLocationId is Guid origin && (mapping.MovesStockOut || mapping.MovesOutgoing))
            {
                movements.Add((new StockKey(row.ProductId, row.ProductPackagingId, origin,
                    showHandlingUnitsInLocation ? row.OriginHandlingUnitId : null, row.LotId),
                    mapping.MovesStockOut ? -quantity : 0, mapping.MovesOutgoing ? quantity : 0));
            }
        }

        var levels = movements
            .Where(m => filter.LocationIds == null || filter.LocationIds.Contains(m.Key.LocationId))
            .GroupBy(m => m.Key, (key, group) => (Key: key, Quantity: group.Sum(m => m.Quantity), Reserved: group.Sum(m => m.Reserved)))
            .Where(l => includeZeroStock || l.Quantity != 0)
            .ToList();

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
            .Where(l => filter.IncludeVirtual || !locations[l.Key.LocationId].IsVirtual)
            .Select(l =>
            {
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

    private sealed record StockKey(Guid ProductId, Guid? ProductPackagingId, Guid LocationId, Guid? HandlingUnitId, Guid? LotId);
}
