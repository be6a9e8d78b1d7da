/*
 * Drives production runs on egg graders: finding, saving and finalizing a run, and managing its
 * products (add, update, remove, start, pause, finish), its supplies, its batches, the boxes it
 * confirms and the stock replenished to it. Almost every operation is keyed by the run's id.
 * FindUnfinishedByEggGraderIdAsync and IsEggGraderCommittedAsync are keyed by the grader instead,
 * and ConfirmBoxAsync reaches its run from the grader and a batch code.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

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
    Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId);
    /// <summary>
    /// Carries the cracked and dirty quantities counted for one supply batch of the given
    /// production batch.
    /// </summary>
    Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity);

    /// <summary>
    /// Takes the grader, batch code, GTIN and box code as strings and yields a Guid, while the
    /// manual, simulated and preprint calls take the run and batch ids and yield strings.
    /// </summary>
    Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity);

    /// <summary>
    /// The stock level is named by product, packaging, location, handling unit and lot through
    /// StockLevelReference; the return form also names the location the stock goes back to.
    /// </summary>
    Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity);
    Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId);
    Task ReturnAllReplenishmentsAsync(Guid productionRunId);
}
