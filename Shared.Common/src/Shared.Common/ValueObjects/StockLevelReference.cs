namespace Shared.Common.ValueObjects;

/// <summary>
/// Identifies a stock level (product, packaging, location, handling unit and lot) without carrying its entities.
/// </summary>
public sealed record StockLevelReference(Guid ProductId, Guid? ProductPackagingId, Guid LocationId, Guid? HandlingUnitId, Guid? LotId)
{
    /// <summary>
    /// Product and location must be loaded with ids, or Value throws; the other parts may stay
    /// null.
    /// </summary>
    public static StockLevelReference FromStockLevel(StockLevel stockLevel) =>
        new(stockLevel.Product.Id!.Value, stockLevel.ProductPackaging?.Id, stockLevel.Location.Id!.Value,
            stockLevel.HandlingUnit?.Id, stockLevel.Lot?.Id);
}
