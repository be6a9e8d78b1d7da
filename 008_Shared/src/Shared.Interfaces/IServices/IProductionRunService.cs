using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductionRunService
{
    Task<ProductionRun?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId);
    Task<Guid> SaveAsync(ProductionRun productionRun);
    Task FinalizeProductionRunAsync(Guid productionRunId);

    Task AddProductAsync(Guid productionRunId, ProductionRunProduct newProductionRunProduct);
    Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task StartProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task StartAllProductsAsync(Guid productionRunId);

    Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply newProductionRunSupply);
    Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);

    Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool isAwaitingConfirmation);
    Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId);
}
