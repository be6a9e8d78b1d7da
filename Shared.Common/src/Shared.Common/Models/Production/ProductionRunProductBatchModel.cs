/*
 * Wraps one batch of a run's product together with models of its boxes, built from the entity's
 * boxes with this model as their parent. It finds its production batch by id among the batches of
 * the product's run.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionRunProductBatchModel : BaseEntityModel<ProductionRunProductBatch>
{
    public ProductionRunProductModel ProductionRunProduct { get; }
    public ObservableCollection<ProductionRunBoxModel> ProductionRunBoxes { get; } = [];

    public ProductionRunProductBatchModel(ProductionRunProductBatch productionRunProductBatch, ProductionRunProductModel productionRunProduct)
        : base(productionRunProductBatch)
    {
        ProductionRunProduct = productionRunProduct;
        SyncCollection(productionRunProductBatch.ProductionRunBoxes, ProductionRunBoxes, e => new ProductionRunBoxModel(e, this));
    }

    public Guid? ProductionBatchId => _entity.ProductionBatchId;

    /// <summary>
    /// The lookup runs by id on every read, through the product up to the run. It is null when the
    /// id is unset or when it names no batch the run holds.
    /// </summary>
    public ProductionBatchModel? ProductionBatch =>
        ProductionBatchId is null ? null : ProductionRunProduct.ProductionRun.ProductionBatches.FirstOrDefault(b => b.Id == ProductionBatchId);

    /// <summary>Boxes confirmed.</summary>
    public decimal Quantity => _entity.ProductionRunBoxes.Count(b => b.IsConfirmed);

    /// <summary>Boxes the grader labeled.</summary>
    public decimal ReportedQuantity => _entity.ProductionRunBoxes.Count;
}
