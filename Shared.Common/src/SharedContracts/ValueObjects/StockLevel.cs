/*
 * Bundles one stock position: a product at a location, with optional packaging, handling unit and
 * lot, its unit, and its quantity and available amount.
 */
using Shared.Common.Entities;

namespace Shared.Common.ValueObjects;

public sealed record StockLevel(
    Product Product,
    ProductPackaging? ProductPackaging,
    Location Location,
    HandlingUnit? HandlingUnit,
    Lot? Lot,
    UOM UOM,
    decimal Quantity,
    decimal Available
)
{
    public string Name => Product.Name;
    /// <summary>
    /// Null-conditional reads, so each date is null when there is no lot.
    /// </summary>
    public DateTime? LayDate => Lot?.LayDate;
    public DateTime? ProductionDate => Lot?.ProductionDate;
    public DateTime? BestBeforeDate => Lot?.BestBeforeDate;
}
