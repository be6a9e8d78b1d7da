using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a unit for handling and packaging inventory.
/// </summary>
public sealed class HandlingUnit : BaseDbEntity
{
    /// <summary>
    /// Unique code/barcode for the handling unit.
    /// </summary>
    [Required]
    [MaxLength(100)]
    public string HandlingUnitIdentifier { get; set; } = string.Empty;

    public HandlingUnitIdentifierScheme HandlingUnitIdentifierScheme { get; set; }
    public Guid? HandlingUnitTypeId { get; set; }
    public int Counter { get; set; }
    public DateTime Date { get; set; }
    public Guid? LocationId { get; set; }
    /// <summary>
    /// LocationCode and SeriesCode are plain strings beside their ids; nothing here keeps them in
    /// step with the linked rows.
    /// </summary>
    public string LocationCode { get; set; } = string.Empty;
    public Guid? SeriesId { get; set; }
    public Series? Series { get; set; }
    public string SeriesCode { get; set; } = string.Empty;

    // Navigation
    public Guid? PackSpecId { get; set; }
    public PackSpec? PackSpec { get; set; }
}
