/*
 * Links a supplier to a product type it supplies, by id and by navigation.
 */
namespace Shared.Common.Entities;

public class SupplierProductType : BaseDbEntity
{
    public Guid? SupplierId { get; set; }
    public Supplier? Supplier { get; set; }
    public Guid? ProductTypeId { get; set; }
    public ProductType? ProductType { get; set; }
}
