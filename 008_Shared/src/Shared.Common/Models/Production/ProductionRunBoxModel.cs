using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionRunBoxModel(ProductionRunBox productionRunBox, ProductionRunProductBatchModel productionRunProductBatch)
    : BaseEntityModel<ProductionRunBox>(productionRunBox)
{
    public ProductionRunProductBatchModel ProductionRunProductBatch { get; } = productionRunProductBatch;

    public string BoxCode => _entity.BoxCode;
}
