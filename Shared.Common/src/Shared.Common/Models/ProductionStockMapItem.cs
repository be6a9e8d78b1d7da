using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

/// <summary>Raw-egg stock of one lot of a product, with where the lot came from.</summary>
public class ProductionStockMapItem
{
    public EggProducerTypeCode EggProducerTypeCode { get; set; }
    public Supplier? Supplier { get; set; }
    public Location? Location { get; set; }
    /// <summary>
    /// Product, Lot and UOM start null and must be set by whoever builds the item.
    /// </summary>
    public Product Product { get; set; }
    public Lot Lot { get; set; }
    public UOM UOM { get; set; }
    public decimal Quantity { get; set; }
    public DateTime? LayDate { get; set; }
}
