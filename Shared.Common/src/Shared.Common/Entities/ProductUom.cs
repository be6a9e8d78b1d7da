/*
 * One more unit for a product: ToBaseFactor is how many base units one of it holds, as
 * DocumentLineModel reads it, and flags mark use in purchase, sales, collection and auto pack.
 */
namespace Shared.Common.Entities;

public class ProductUom : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    public decimal ToBaseFactor { get; set; }
    public bool UseInPurchase { get; set; }
    public bool UseInSales { get; set; }
    public bool UseInCollection { get; set; }
    public bool AutoPack { get; set; }
}
