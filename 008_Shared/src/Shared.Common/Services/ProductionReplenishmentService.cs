using Shared.Common.Models;

namespace Shared.Common.Services;

// The replenishment calculation comes with the production replenishment jobs (AddReplenishmentAsync, …), not written yet.
public class ProductionReplenishmentService
{
    public Task<List<ProductionReplenishmentModel>> CalculateReplenishmentsAsync(ProductionRunModel productionRun, Guid? productionRunProductId = null,
        bool showCompleted = true, bool filterLocations = true, bool filterSupplies = true) =>
        throw new NotImplementedException();
}
