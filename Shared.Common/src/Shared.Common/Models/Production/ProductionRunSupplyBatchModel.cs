/*
 * Wraps the record that links one supply of a run to a production batch. It keeps a reference to
 * its supply model, resolves the batch by id among the run's batches, and writes confirmation and
 * cracked and dirty quantities through to the entity.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionRunSupplyBatchModel(ProductionRunSupplyBatch productionRunSupplyBatch, ProductionRunSupplyModel productionRunSupply)
    : BaseEntityModel<ProductionRunSupplyBatch>(productionRunSupplyBatch)
{
    public ProductionRunSupplyModel ProductionRunSupply { get; } = productionRunSupply;

    public Guid? ProductionRunSupplyId => _entity.ProductionRunSupplyId;
    public Guid? ProductionBatchId => _entity.ProductionBatchId;

    /// <summary>
    /// The lookup runs again on every read, through the supply to its run. It is null when the id
    /// is unset or unknown to the run.
    /// </summary>
    public ProductionBatchModel? ProductionBatch =>
        ProductionBatchId is null ? null : ProductionRunSupply.ProductionRun.ProductionBatches.FirstOrDefault(b => b.Id == ProductionBatchId);

    public bool IsConfirmed
    {
        get => _entity.IsConfirmed;
        set => SetProperty(_entity.IsConfirmed, value, _entity, (u, n) => u.IsConfirmed = n);
    }
    public decimal CrackedQuantity
    {
        get => _entity.CrackedQuantity;
        set => SetProperty(_entity.CrackedQuantity, value, _entity, (u, n) => u.CrackedQuantity = n);
    }
    public decimal DirtyQuantity
    {
        get => _entity.DirtyQuantity;
        set => SetProperty(_entity.DirtyQuantity, value, _entity, (u, n) => u.DirtyQuantity = n);
    }
}
