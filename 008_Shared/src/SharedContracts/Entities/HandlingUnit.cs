using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a unit for handling and packaging inventory.
/// </summary>
public sealed class HandlingUnit : TenantEntityBase
{
    /// <summary>
    /// Initializes a new instance of <see cref="HandlingUnit"/>.
    /// </summary>
    /// <param name="tenantId">The tenant ID (optional, defaults to empty GUID).</param>
    public HandlingUnit(Guid tenantId = default) : base(tenantId)
    {
        HandlingUnitId = HandlingUnitUuidType.CreateNewId(tenantId);
    }

    /// <summary>
    /// Unique identifier for the handling unit.
    /// </summary>
    [Key]
    public HandlingUnitUuidType HandlingUnitId { get; private set; }

    /// <summary>
    /// Unique code/barcode for the handling unit.
    /// </summary>
    [Required]
    [MaxLength(100)]
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// Optional description of the handling unit.
    /// </summary>
    [MaxLength(500)]
    public string? Description { get; set; }

    // Navigation
    public ProductPackaging? LinkedPackaging { get; set; }
    public ICollection<Inventory> Inventory { get; } = [];
}
