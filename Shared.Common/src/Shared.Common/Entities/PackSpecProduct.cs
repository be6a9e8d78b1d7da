/*
 * Links a pack spec to a product with a quantity and a total quantity, each held in its own unit
 * of measure, both by id and by navigation.
 */
namespace Shared.Common.Entities;

public class PackSpecProduct : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }
    public PackSpec? PackSpec { get; set; }
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public decimal Quantity { get; set; }
    public Guid? QuantityUOMId { get; set; }
    public UOM? QuantityUOM { get; set; }
    public decimal TotalQuantity { get; set; }
    public Guid? TotalQuantityUOMId { get; set; }
    public UOM? TotalQuantityUOM { get; set; }
}
