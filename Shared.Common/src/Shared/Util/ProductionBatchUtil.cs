using Shared.Common.Entities;

namespace Shared.Util;

public static class ProductionBatchUtil
{
    public static string[] Includes
    {
        // Loads the navigations IsComplete can fall back on when only the object, not the Id, is
        // set.
        get =>
        [
            nameof(ProductionBatch.EggProductionSystem),
            nameof(ProductionBatch.PackingCenterLocation),
            nameof(ProductionBatch.Series)
        ];
    }

    /// <summary>
    /// A batch holds all a lot made from it needs: production date, packing centre, egg production system, egg producer,
    /// lay date and best before date.
    /// </summary>
    public static bool IsComplete(ProductionBatch productionBatch) =>
        productionBatch.ProductionDate != default
        && (productionBatch.PackingCenterLocationId ?? productionBatch.PackingCenterLocation?.Id) != null
        && (productionBatch.EggProductionSystemId ?? productionBatch.EggProductionSystem?.Id) != null
        && !string.IsNullOrWhiteSpace(productionBatch.EggProducerCode)
        && productionBatch.LayDate != null
        && productionBatch.BestBeforeDate != null;
}
