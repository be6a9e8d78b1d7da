namespace Shared.Common.Entities;

public class ProductBOM : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public decimal FreshEggQuantity { get; set; }
    public List<ProductBOMLine> Lines { get; set; } = [];
}
