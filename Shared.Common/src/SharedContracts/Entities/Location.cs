/*
 * Describes one warehouse location or bin for storage: its code, name and address, its capability
 * flags, and links to a type, a country and an optional parent location. Because each location can
 * point to a parent, locations form a tree. The three static ids are fixed values that are the
 * same in every process.
 */
using System.ComponentModel.DataAnnotations;
using UUIDNext;

namespace Shared.Common.Entities;

/// <summary>
/// Represents a warehouse location or storage bin.
/// </summary>
public sealed class Location : BaseDbEntity
{
    /// <summary>
    /// Static readonly ids that never change at run time and do not depend on any row's generated
    /// Id.
    /// </summary>
    public static readonly Guid ProductionId = new("cf23bb1b-da20-4031-9cca-6b95a7a713a6");
    public static readonly Guid InTransitId = new("6778b24d-aea8-441f-ba27-ca71d89c328c");
    public static readonly Guid BreakageLossId = new("b1b06cc5-7f6c-47b7-9e43-387bfffae9b5");

    /// <summary>
    /// Unique code/barcode for the location.
    /// </summary>
    [Required]
    [MaxLength(100)]
    public string Code { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// These booleans start false, so a new location is inactive and has no capabilities until they
    /// are set.
    /// </summary>
    public bool IsActive { get; set; }
    public bool CanReceiveEggs { get; set; }
    public bool CanStoreFinishedProducts { get; set; }
    public bool CanSupplyProductionComponents { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public string PackingCentreCode { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public Guid? CountryId { get; set; }
    /// <summary>
    /// IsVirtual, IsProduction and IsTransit are independent flags, and nothing here keeps them
    /// consistent with each other or with the fixed ids above.
    /// </summary>
    public bool IsVirtual { get; set; }
    public bool IsProduction { get; set; }
    public bool IsTransit { get; set; }
    public string Gln { get; set; } = string.Empty;
    public Guid? EggGraderId { get; set; }
    /// <summary>
    /// Nullable, so an unset value is null rather than zero.
    /// </summary>
    public int? EggGraderTrackNum { get; set; }

    // Navigation
    public Guid? ParentId { get; set; }
    /// <summary>
    /// A null ParentId marks a top-level location, and nothing here prevents cycles.
    /// </summary>
    public Location? Parent { get; set; }
    public Guid? TypeId { get; set; }
    public LocationType? Type { get; set; }
    public Country? Country { get; set; }
}
