/*
 * Links a product to a supplier, by id and by navigation.
 */
namespace Shared.Common.Entities;

public class ProductSupplier : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? SupplierId { get; set; }
    public Supplier? Supplier { get; set; }
}
