/*
 * One egg supply fed into a production run: its status, sort order and whether it is next,
 * producer and infeed types, lay date, quantity, producer code, tracks as a string, and references
 * to production system, pavillion, supplier and lot. Its production system, producer code and lay
 * date decide, in ProductionBatchModel.MustStartNewBatchFor, whether it can join the current
 * batch.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class ProductionRunSupply : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public Guid? ProductionRunSupplyStatusId { get; set; }
    public ProductionRunSupplyStatus? ProductionRunSupplyStatus { get; set; }
    public int MobaId { get; set; }
    public int SortOrder { get; set; }
    public bool IsNext { get; set; }
    public EggProducerTypeCode? EggProducerTypeCode { get; set; }
    public InfeedTypeCode? InfeedTypeCode { get; set; }
    public DateTime? LayDate { get; set; }
    public decimal Quantity { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public string TracksStr { get; set; } = string.Empty;
    public Guid? EggProductionSystemId { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
    public Guid? PavillionId { get; set; }
    public Location? Pavillion { get; set; }
    public Guid? SupplierId { get; set; }
    public Supplier? Supplier { get; set; }
    public Guid? LotId { get; set; }
    public Lot? Lot { get; set; }
    /// <summary>
    /// Nullable and not initialised, unlike the run's child lists, so code reading it must handle
    /// null.
    /// </summary>
    public List<ProductionRunSupplyBatch>? ProductionRunSupplyBatches { get; set; }
}
