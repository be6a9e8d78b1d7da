/*
 * Wraps one box of a product batch for the screens and keeps a link to its batch model.
 * Confirmation and label time are written through to the box entity, while the box code is read
 * straight from it.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionRunBoxModel(ProductionRunBox productionRunBox, ProductionRunProductBatchModel productionRunProductBatch)
    : BaseEntityModel<ProductionRunBox>(productionRunBox)
{
    public ProductionRunProductBatchModel ProductionRunProductBatch { get; } = productionRunProductBatch;

    public string BoxCode => _entity.BoxCode;

    public bool IsConfirmed
    {
        get => _entity.IsConfirmed;
        set => SetProperty(_entity.IsConfirmed, value, _entity, (u, n) => u.IsConfirmed = n);
    }

    public DateTime? LabeledAt
    {
        get => _entity.LabeledAt;
        set => SetProperty(_entity.LabeledAt, value, _entity, (u, n) => u.LabeledAt = n);
    }
}
