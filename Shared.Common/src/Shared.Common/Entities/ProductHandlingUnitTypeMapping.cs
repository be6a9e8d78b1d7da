/*
 * Links a product to a handling unit type, with a quantity in a unit of measure and an active
 * flag.
 */
namespace Shared.Common.Entities;

public class ProductHandlingUnitTypeMapping : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? HandlingUnitTypeId { get; set; }
    public HandlingUnitType? HandlingUnitType { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    public bool IsActive { get; set; }
}
