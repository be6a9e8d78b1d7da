using System.ComponentModel.DataAnnotations;


namespace Shared.Common.Entities;
/// <summary>
/// Represents a lot/batch for product tracking.
/// </summary>
public sealed  class Lot : TenantEntityBase
{
    /// <summary>
    /// Initializes a new instance of the Lot entity.
    /// </summary>
    /// <param name="tenantId">The tenant ID (optional, defaults to empty GUID)</param>
    public Lot(Guid tenantId = default) : base(tenantId)
    {
        LotId = LotUuidType.CreateNewId(tenantId);
    }

    /// <summary>
    /// Unique identifier for the lot.
    /// </summary>
    [Key]
    public LotUuidType LotId { get; private set; }

    /// <summary>
    /// Lot code/batch number.
    /// </summary>
    [Required]
    [MaxLength(100)]
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// Manufacturing/expiry date.
    /// </summary>
    public DateTime? ExpiryDate { get; set; }

    /// <summary>
    /// Foreign key to supplier.
    /// </summary>
    public SupplierUuidType? SupplierId { get; set; }


    // Navigation
    public ICollection<Inventory> Inventory { get; } = [];
}
