using UUIDNext;

namespace Shared.Common.Entities;

/// <summary>
/// Represents the relationship between a supplier and a laying house.
/// This entity establishes which suppliers provide items to which laying houses.
/// </summary>
public sealed class SupplierLayingHouse : TenantEntityBase
{
    /// <summary>
    /// Initializes a new instance of <see cref="SupplierLayingHouse"/>.
    /// </summary>
    /// <param name="tenantId">The tenant ID (optional, defaults to empty GUID).</param>
    public SupplierLayingHouse(Guid tenantId = default) : base(tenantId)
    {
        SupplierLayingHouseId = SupplierLayingHouseUuidType.CreateNewId(tenantId);
    }

    /// <summary>
    /// Unique identifier for the supplier-laying house relationship.
    /// </summary>
    public SupplierLayingHouseUuidType SupplierLayingHouseId { get; private set; }

    /// <summary>
    /// Foreign key to the supplier providing items.
    /// </summary>
    public SupplierUuidType SupplierId { get; set; }

    /// <summary>
    /// Foreign key to the laying house receiving items.
    /// </summary>
    public LayingHouseUuidType LayingHouseId { get; set; }
}
