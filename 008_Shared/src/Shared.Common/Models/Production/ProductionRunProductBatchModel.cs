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
}
