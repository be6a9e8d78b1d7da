/*
 * A bill of materials for a product: code, name, quantity, fresh egg quantity and its component
 * lines, which start as an empty list.
 */
namespace Shared.Common.Entities;

public class ProductBOM : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal FreshEggQuantity { get; set; }
    public List<ProductBOMLine> Lines { get; set; } = [];
}
