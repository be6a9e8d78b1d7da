using System.ComponentModel.DataAnnotations;
using UUIDNext;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a warehouse location or storage bin.
/// </summary>
public sealed class Location : TenantEntityBase
{
    /// <summary>
    /// Initializes a new instance of <see cref="Location"/>.
    /// </summary>
    /// <param name="tenantId">The tenant ID (optional, defaults to empty GUID).</param>
    public Location(Guid tenantId = default) : base(tenantId)
    {
        LocationId = LocationUuidType.CreateNewId(tenantId);
    }

    /// <summary>
    /// Unique identifier for the location.
    /// </summary>
    [Key]
    public LocationUuidType LocationId { get; private set; }

    /// <summary>
    /// Unique code/barcode for the location.
    /// </summary>
    [Required]
    [MaxLength(100)]
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// Optional description of the location.
    /// </summary>
    [MaxLength(500)]
    public string? Description { get; set; }

    // Navigation
    public ICollection<ProductPackaging> ProductPackaging { get; } = [];
    public ICollection<Inventory> Inventory { get; } = [];
}
