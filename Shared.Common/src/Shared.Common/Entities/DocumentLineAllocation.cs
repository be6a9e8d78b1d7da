using Data.Entities.Enums;
using Shared.Common.Interfaces;

namespace Shared.Common.Entities;

public class DocumentLineAllocation : BaseDbEntity, IAllocationEntity
{
    public Guid? DocumentLineId { get; set; }
    public DocumentLine? DocumentLine { get; set; }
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
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public Guid? EggSizeId { get; set; }
    public EggSize? EggSize { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    public Guid? HandlingUnitId { get; set; }
    public StockMovementType? StockMovementType { get; set; }
    public StockMovementDirection? StockMovementDirection { get; set; }
}
