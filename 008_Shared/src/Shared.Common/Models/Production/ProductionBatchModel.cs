using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionBatchModel(ProductionBatch productionBatch, ProductionRunModel productionRun)
    : BaseEntityModel<ProductionBatch>(productionBatch)
{
    public ProductionRunModel ProductionRun { get; } = productionRun;

    public bool IsActive => _entity.EndDateTime is null;

    public IEnumerable<ProductionRunSupplyBatchModel> ProductionRunSupplyBatches =>
        ProductionRun.ProductionRunSupplies
            .SelectMany(s => s.ProductionRunSupplyBatches)
            .Where(b => Id != null && b.ProductionBatchId == Id);
}
