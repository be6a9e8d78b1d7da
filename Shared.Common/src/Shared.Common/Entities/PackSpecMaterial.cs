/*
 * Stores a material quantity, its quantity per layer and its separator quantity per layer.
 */
namespace Shared.Common.Entities;

public class PackSpecMaterial : BaseDbEntity
{
    public decimal Quantity { get; set; }
    public decimal QuantityPerLayer { get; set; }
    public decimal SeparatorQuantityPerLayer { get; set; }
}
