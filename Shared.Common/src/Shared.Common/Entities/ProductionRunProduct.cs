/*
 * One product planned in a production run: current and next packaging, bill of materials,
 * production state, production order document, dates, sort order, lanes kept as a string, and
 * current, planned and reported quantities. Its product batch rows tie it to the run's production
 * batches by id, which is how ProductionBatchModel finds them.
 */
namespace Shared.Common.Entities;

public class ProductionRunProduct : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Guid? NextProductPackagingId { get; set; }
    public ProductPackaging? NextProductPackaging { get; set; }
    public Guid? BOMId { get; set; }
    public ProductBOM? BOM { get; set; }
    public Guid? ProductionStateId { get; set; }
    public ProductionState? ProductionState { get; set; }
    public Guid? ProductionOrderDocumentId { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int SortOrder { get; set; }
    public string LanesStr { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal PlannedQuantity { get; set; }
    public decimal ReportedQuantity { get; set; }
    public List<ProductionRunProductBatch> ProductionRunProductBatches { get; set; } = [];
}
