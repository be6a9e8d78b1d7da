/*
 * Wraps a production batch inside its production run model. Supply batches and product batches are
 * not held on the batch: each read walks every supply or product of the run and keeps the rows
 * whose ProductionBatchId equals this Id, so a batch without an Id matches none.
 * MustStartNewBatchFor decides whether a supply may join this batch, and the two HasAny properties
 * tell whether byproducts or labeled boxes were recorded.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionBatchModel(ProductionBatch productionBatch, ProductionRunModel productionRun)
    : BaseEntityModel<ProductionBatch>(productionBatch)
{
    public ProductionRunModel ProductionRun { get; } = productionRun;

    public bool IsActive => _entity.EndDateTime is null;

    public DateTime? EndDateTime
    {
        get => _entity.EndDateTime;
        set
        {
            SetProperty(_entity.EndDateTime, value, _entity, (u, n) => u.EndDateTime = n);
            // IsActive is computed from EndDateTime, so its change must be raised by hand or bound
            // views keep the old state.
            OnPropertyChanged(nameof(IsActive));
        }
    }

    public bool IsAwaitingConfirmation
    {
        get => _entity.IsAwaitingConfirmation;
        set => SetProperty(_entity.IsAwaitingConfirmation, value, _entity, (u, n) => u.IsAwaitingConfirmation = n);
    }

    /// <summary>
    /// MustStartNewBatchFor compares systems by EggProductionSystemId, or by the navigation's Id
    /// when that is null, and lay dates by day only: a supply from the same system and producer
    /// laid the next day needs a new batch, while one laid later the same day does not.
    /// </summary>
    public EggProductionSystem? EggProductionSystem => _entity.EggProductionSystem;

    public IEnumerable<ProductionRunSupplyBatchModel> ProductionRunSupplyBatches =>
        ProductionRun.ProductionRunSupplies
            .SelectMany(s => s.ProductionRunSupplyBatches)
            .Where(b => Id != null && b.ProductionBatchId == Id);

    /// <summary>
    /// A batch holds eggs of one egg production system, egg producer and lay date: a supply that differs in any of
    /// them needs a batch of its own.
    /// </summary>
    public bool MustStartNewBatchFor(ProductionRunSupplyModel supply) =>
        (supply.EggProductionSystemId ?? supply.EggProductionSystem?.Id) != (_entity.EggProductionSystemId ?? _entity.EggProductionSystem?.Id)
        || supply.EggProducerCode != _entity.EggProducerCode
        || supply.LayDate?.Date != _entity.LayDate?.Date;

    public string BatchCode => _entity.BatchCode;
    public string TradeLotCode => _entity.TradeLotCode;
    public DateTime ProductionDate => _entity.ProductionDate;
    public DateTime? StartDateTime => _entity.StartDateTime;
    public DateTime? BestBeforeDate => _entity.BestBeforeDate;
    public Location? PackingCenterLocation => _entity.PackingCenterLocation;
    public bool FinishedGoodsConfirmed => _entity.FinishedGoodsConfirmed;
    /// <summary>
    /// Looks only at finished goods: awaiting confirmation with FinishedGoodsConfirmed set gives
    /// false even if byproducts or waste are still unconfirmed.
    /// </summary>
    public bool IsAwaitingFinishedProductsConfirmation => IsAwaitingConfirmation && !FinishedGoodsConfirmed;

    /// <summary>
    /// Recomputed on every read, so each use walks all of the run's products again.
    /// </summary>
    public IEnumerable<ProductionRunProductBatchModel> ProductionRunProductBatches =>
        ProductionRun.ProductionRunProducts
            .SelectMany(p => p.ProductionRunProductBatches)
            .Where(b => Id != null && b.ProductionBatchId == Id);

    /// <summary>Byproducts (cracked or dirty eggs) were counted from the batch's supplies.</summary>
    public bool HasAnyProductionRunSupplyBatchWithOutput =>
        ProductionRunSupplyBatches.Any(b => b.CrackedQuantity > 0 || b.DirtyQuantity > 0);

    /// <summary>The grader labeled boxes of the batch.</summary>
    public bool HasAnyProductionRunProductBatchWithOutput => ProductionRunProductBatches.Any(b => b.ReportedQuantity > 0);
}
