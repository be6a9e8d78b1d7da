namespace Shared.Common.Entities;

public class Document : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public int Number { get; set; }
    public Guid? DocumentTypeId { get; set; }
    public DocumentType? DocumentType { get; set; }
    public Guid? DocumentStatusId { get; set; }
    public DocumentStatus? DocumentStatus { get; set; }
    public Guid? SeriesId { get; set; }
    public Series? Series { get; set; }
    public DateTime Date { get; set; }
    public DateTime? DispatchDate { get; set; }
    public DateTime? PromisedDeliveryDate { get; set; }
    public DateTime? PlannedProductionDate { get; set; }
    public Guid? CustomerId { get; set; }
    public Customer? Customer { get; set; }
    public Guid? DeliveryCustomerAddressId { get; set; }
    public CustomerAddress? DeliveryCustomerAddress { get; set; }
    public string CustomerDocumentReference { get; set; } = string.Empty;
    public Guid? SupplierId { get; set; }
    public Supplier? Supplier { get; set; }
    public Guid? CarrierId { get; set; }
    public Carrier? Carrier { get; set; }
    public string CarrierName { get; set; } = string.Empty;
    public string CarrierGln { get; set; } = string.Empty;
    public Guid? DriverId { get; set; }
    public Driver? Driver { get; set; }
    public Guid? VehicleId { get; set; }
    public Vehicle? Vehicle { get; set; }
    public string LicensePlate { get; set; } = string.Empty;
    public Guid? OriginLocationId { get; set; }
    public Location? OriginLocation { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Location? DestinationLocation { get; set; }
    public Guid? CreatedByEmployeeId { get; set; }
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Guid? BOMId { get; set; }
    public ProductBOM? BOM { get; set; }
    public Guid? EggGraderId { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Guid? ProductionLotId { get; set; }
    public Lot? ProductionLot { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public decimal QuantityPlanned { get; set; }
    public decimal QuantityProduced { get; set; }
    public decimal TotalQuantity { get; set; }
    public string Notes { get; set; } = string.Empty;
    public List<DocumentLine> DocumentLines { get; set; } = [];
    public List<DocumentProductionBatch> DocumentProductionBatches { get; set; } = [];
    public List<PackagingMaterialAllocation> PackagingMaterialAllocations { get; set; } = [];
}
