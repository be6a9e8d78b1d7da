/*
 * One component of a bill of materials: the product, its unit and the quantity of it needed.
 */
namespace Shared.Common.Entities;

public class ProductBOMLine : BaseDbEntity
{
    public Guid? BOMId { get; set; }
    public ProductBOM? BOM { get; set; }
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    public decimal ProductQuantity { get; set; }
}
