/*
 * Finds a production batch by id and saves one, yielding a Guid.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductionBatchService
{
    Task<ProductionBatch?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Guid> SaveAsync(ProductionBatch productionBatch);
}
