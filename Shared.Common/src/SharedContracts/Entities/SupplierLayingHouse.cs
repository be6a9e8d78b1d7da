using UUIDNext;

namespace Shared.Common.Entities;

/// <summary>
/// Represents the relationship between a supplier and a laying house.
/// This entity establishes which suppliers provide items to which laying houses.
/// </summary>
public sealed class SupplierLayingHouse : BaseDbEntity
{
    /// <summary>
    /// Foreign key to the supplier providing items.
    /// </summary>
    public Guid? SupplierId { get; set; }
    public Supplier? Supplier { get; set; }

    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Egg producer code of the laying house receiving items.
    /// </summary>
    public string EggProducerCode { get; set; } = string.Empty;
}
