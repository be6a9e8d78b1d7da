/*
 * The share of one run product made in one production batch: sent and rejected quantities, a sync
 * status, a local id and the labeled boxes.
 */
namespace Shared.Common.Entities;

public class ProductionRunProductBatch : BaseDbEntity
{
    public Guid? ProductionRunProductId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public decimal SentQty { get; set; }
    public decimal RejectQty { get; set; }
    public Guid? SyncStatus { get; set; }
    public Guid? LocalId { get; set; }
    public List<ProductionRunBox> ProductionRunBoxes { get; set; } = [];
}
