using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a unit of measurement for products (tenant-scoped).
/// </summary>
public sealed class UOM : TenantEntityBase
{
    /// <summary>
    /// Unit code (e.g., BOX, KG, L, PALLET, CARTON).
    /// </summary>
    [Required]
    [MaxLength(50)]
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// Display name (e.g., "Box", "Kilogram", "Liter").
    /// </summary>
    [Required]
    [MaxLength(100)]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Description of the unit.
    /// </summary>
    [MaxLength(500)]
    public string? Description { get; set; }

    /// <summary>
    /// Optional conversion factor relative to base unit.
    /// </summary>
    public decimal? ConversionFactor { get; set; }

    /// <summary>
    /// Is this a base/standard unit?
    /// </summary>
    public bool IsBaseUnit { get; set; }

    /// <summary>
    /// Metric Or Imperial
    /// </summary>
    public bool IsMetric { get; set; }

}
