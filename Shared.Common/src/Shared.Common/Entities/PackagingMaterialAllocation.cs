/*
 * Records one allocation of a packaging material product against a document: the quantity in a
 * unit, the origin and destination locations and handling units, and the lot taken from and the
 * output lot. It implements IAllocationEntity alongside BaseDbEntity.
 */
using Data.Entities.Enums;
using Shared.Common.Interfaces;

namespace Shared.Common.Entities;

public class PackagingMaterialAllocation : BaseDbEntity, IAllocationEntity
{
    public Guid? DocumentId { get; set; }
    public Document Document { get; set; }
    public Guid? ProductId { get; set; }
    public Product Product { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Location? OriginLocation { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Location? DestinationLocation { get; set; }
    public Guid? LotId { get; set; }
    public Lot? Lot { get; set; }
    public Guid? OriginHandlingUnitId { get; set; }
    public HandlingUnit? OriginHandlingUnit { get; set; }
    public Guid? DestinationHandlingUnitId { get; set; }
    public HandlingUnit? DestinationHandlingUnit { get; set; }
    public Guid? OutputLotId { get; set; }
    public Lot? OutputLot { get; set; }
    /// <summary>
    /// Besides Quantity in UOM, the row stores the main unit quantity, units per package and
    /// conversion factors; nothing in this class derives or checks them, so whoever writes the row
    /// must keep them consistent with each other.
    /// </summary>
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public decimal UOMFactor { get; set; }
    public decimal BaseQuantity { get; set; }
    public decimal UOMToMainFactor { get; set; }
    /// <summary>
    /// The movement type is required, while the direction may be left null.
    /// </summary>
    public StockMovementType StockMovementType { get; set; }
    public StockMovementDirection? StockMovementDirection { get; set; }
}
