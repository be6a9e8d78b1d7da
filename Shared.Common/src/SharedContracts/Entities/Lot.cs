/*
 * Records a lot or batch for traceability, with its lay, production and best-before dates and its
 * egg producer and supplier lot codes. It also holds five PropertyRequirement settings, one for
 * each date or origin field, named the same as on Product. The lot links to its supplier, type,
 * product, series, production batch, egg production system, trade lot and packing-centre location.
 */
using System.ComponentModel.DataAnnotations;
using Shared.Common.Enums;

namespace Shared.Common.Entities;
/// <summary>
/// Represents a lot/batch for product tracking.
/// </summary>
public sealed  class Lot : BaseDbEntity
{
    /// <summary>
    /// Lot code/batch number.
    /// </summary>
    [Required]
    [MaxLength(100)]
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// Nullable, so a lot without an assigned sequence holds null instead of zero.
    /// </summary>
    public long? SequenceNumber { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public string SupplierLotCode { get; set; } = string.Empty;
    /// <summary>
    /// The dates are nullable, so an unknown date stays null instead of DateTime.MinValue.
    /// </summary>
    public DateTime? LayDate { get; set; }
    public DateTime? ProductionDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    /// <summary>
    /// An unset requirement holds the enum's zero value.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    /// <summary>
    /// Foreign key to supplier.
    /// </summary>
    public Guid? SupplierId { get; set; }


    // Navigation
    public Supplier? Supplier { get; set; }
    public Guid? LotTypeId { get; set; }
    public LotType? LotType { get; set; }
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? SeriesId { get; set; }
    public Series? Series { get; set; }
    /// <summary>
    /// Unlike the other links, ParentId has no navigation property, so a parent lot can only be
    /// reached by loading it through this id.
    /// </summary>
    public Guid? ParentId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
    public Guid? TradeLotId { get; set; }
    public TradeLot? TradeLot { get; set; }
    /// <summary>
    /// Points to a Location, so the packing centre is one node in the location tree.
    /// </summary>
    public Guid? PackingCenterLocationId { get; set; }
    public Location? PackingCenterLocation { get; set; }
}
