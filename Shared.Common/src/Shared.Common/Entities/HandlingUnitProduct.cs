namespace Shared.Common.Entities;

public class HandlingUnitProduct : BaseDbEntity
{
    public decimal Quantity { get; set; }
    public decimal UOMFactor { get; set; }
    /// <summary>
    /// Each of the three values is set independently; none is computed here.
    /// </summary>
    public decimal BaseQuantity { get; set; }
}
