using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data.Entities.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a unit of measurement for products.
/// </summary>
public sealed class UOM : BaseDbEntity
{
    /// <summary>
    /// Fixed id the code refers to directly. Changing it stops matching the stored unit with the
    /// old id.
    /// </summary>
    public static readonly Guid BaseUnitId = new("cdee3bec-bb26-4c80-9ae8-435c86f2555f");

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
    /// Conversion factor relative to base unit.
    /// </summary>
    public decimal Factor { get; set; }

    public UomType UomType { get; set; }
    public Guid? CategoryId { get; set; }
    public Guid? BaseUomId { get; set; }
    /// <summary>
    /// BaseUomId is nullable, so code following BaseUom must handle a unit without one.
    /// </summary>
    public UOM? BaseUom { get; set; }

}
