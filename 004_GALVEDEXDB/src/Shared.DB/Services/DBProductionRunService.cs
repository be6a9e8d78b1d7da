using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Exceptions;
using Shared.Common.Helpers;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.DB.Services;

/// <summary>
/// Production runs of the egg graders: their products, supplies and production batches. Each job loads the run,
/// changes its model and saves the whole run, one job at a time.
/// </summary>
public partial class DBProductionRunService
{
    private static readonly SemaphoreSlim _saveGate = new(1, 1);

    private readonly IDocumentService _documentService;
    private readonly ILocationService _locationService;
    private readonly ILotService _lotService;
    private readonly IProductService _productService;
    private readonly IProductionBatchService _productionBatchService;
    private readonly IProductionBatchRepository _productionBatchRepository;
    private readonly IProductionRunBoxRepository _productionRunBoxRepository;
    private readonly ProductionReplenishmentService _productionReplenishmentService;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly SeriesHelperService _seriesHelperService;
    private readonly StockMovementHelperService _stockMovementHelperService;
    private readonly IUOMService _uomService;

    public DBProductionRunService(
        AppDbContext dbContext,
        IRepository<ProductionRun> productionRunRepository,
        IEntityEventStore entityEventStore,
        IDocumentService documentService,
        ILocationService locationService,
        ILotService lotService,
        IProductService productService,
        IProductionBatchService productionBatchService,
        IProductionBatchRepository productionBatchRepository,
        IProductionRunBoxRepository productionRunBoxRepository,
        ProductionReplenishmentService productionReplenishmentService,
        ISequenceCounterService sequenceCounterService,
        SeriesHelperService seriesHelperService,
        StockMovementHelperService stockMovementHelperService,
        IUOMService uomService
    ) : base(dbContext, productionRunRepository, entityEventStore)
    {
        _documentService = documentService;
        _locationService = locationService;
        _lotService = lotService;
        _productService = productService;
        _productionBatchService = productionBatchService;
        _productionBatchRepository = productionBatchRepository;
        _productionRunBoxRepository = productionRunBoxRepository;
        _productionReplenishmentService = productionReplenishmentService;
        _sequenceCounterService = sequenceCounterService;
        _seriesHelperService = seriesHelperService;
        _stockMovementHelperService = stockMovementHelperService;
        _uomService = uomService;
    }

    /// <summary>The grader's latest run that is not finished: one with no status yet or a status that keeps it active.</summary>
    public Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null) =>
        Query(includes)
            .Where(r => r.EggGraderId == eggGraderId && (r.ProductionRunStatus == null || r.ProductionRunStatus.IsActive))
            .OrderByDescending(r => r.Date).ThenByDescending(r => r.CreatedAt)
            .FirstOrDefaultAsync();

    /// <summary>The grader is in use while an unfinished run of it has supplies or products, which sit on its tracks and lanes.</summary>
    public Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId) =>
        Query().AnyAsync(r => r.EggGraderId == eggGraderId
                              && (r.ProductionRunStatus == null || r.ProductionRunStatus.IsActive)
                              && (r.ProductionRunSupplies.Any() || r.ProductionRunProducts.Any()));

    public override async Task<Guid> AddAsync(ProductionRun productionRun)
    {
        var id = await SaveGraphAsync(productionRun, isNew: true);
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(id));
        return id;
    }

    public override async Task<Guid> UpdateAsync(ProductionRun productionRun)
    {
        var id = await SaveGraphAsync(productionRun, isNew: false);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun, Guid>(id));
        return id;
    }

    /// <summary>
    /// Saves the run with its production batches, its products (with their batches and boxes) and its supplies (with
    /// their batches): the graph's rows are added or updated, the run's rows gone from it are deleted.
    /// </summary>
    private async Task<Guid> SaveGraphAsync(ProductionRun productionRun, bool isNew)
    {
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        if (!isNew)
        {
            await DeleteRemovedChildrenAsync(productionRun);
        }

        await EntityWriter.SaveAsync(_dbContext, () =>
        {
            EntityWriter.Stage(_dbContext, productionRun, isNew);
            foreach (var productionBatch in productionRun.ProductionBatches)
            {
                productionBatch.ProductionRunId = productionRun.Id;
                EntityWriter.Stage(_dbContext, productionBatch, productionBatch.Id == null);
            }
            foreach (var product in productionRun.ProductionRunProducts)
            {
                product.ProductionRunId = productionRun.Id;
                EntityWriter.Stage(_dbContext, product, product.Id == null);
                foreach (var productBatch in product.ProductionRunProductBatches)
                {
                    productBatch.ProductionRunProductId = product.Id;
                    EntityWriter.Stage(_dbContext, productBatch, productBatch.Id == null);
                    foreach (var box in productBatch.ProductionRunBoxes)
                    {
                        box.ProductionRunProductBatchId = productBatch.Id;
                        EntityWriter.Stage(_dbContext, box, box.Id == null);
                    }
                }
            }
            foreach (var supply in productionRun.ProductionRunSupplies)
            {
                supply.ProductionRunId = productionRun.Id;
                EntityWriter.Stage(_dbContext, supply, supply.Id == null);
                foreach (var supplyBatch in supply.ProductionRunSupplyBatches ?? [])
                {
                    supplyBatch.ProductionRunSupplyId = supply.Id;
                    EntityWriter.Stage(_dbContext, supplyBatch, supplyBatch.Id == null);
                }
            }
        });

        if (transaction != null)
        {
            await transaction.CommitAsync();
        }
        return productionRun.Id!.Value;
    }

    private async Task DeleteRemovedChildrenAsync(ProductionRun productionRun)
    {
        var products = productionRun.ProductionRunProducts;
        var productBatches = products.SelectMany(p => p.ProductionRunProductBatches).ToList();
        var supplies = productionRun.ProductionRunSupplies;
        var keptProducts = products.Select(p => p.Id).ToList();
        var keptProductBatches = productBatches.Select(b => b.Id).ToList();
        var keptBoxes = productBatches.SelectMany(b => b.ProductionRunBoxes).Select(b => b.Id).ToList();
        var keptSupplies = supplies.Select(s => s.Id).ToList();
        var keptSupplyBatches = supplies.SelectMany(s => s.ProductionRunSupplyBatches ?? []).Select(b => b.Id).ToList();

        var productIds = _dbContext.ProductionRunProducts.Where(p => p.ProductionRunId == productionRun.Id).Select(p => p.Id);
        var productBatchIds = _dbContext.ProductionRunProductBatches.Where(b => productIds.Contains(b.ProductionRunProductId)).Select(b => b.Id);
        var supplyIds = _dbContext.ProductionRunSupplies.Where(s => s.ProductionRunId == productionRun.Id).Select(s => s.Id);

        await _dbContext.ProductionRunBoxes.Where(b => productBatchIds.Contains(b.ProductionRunProductBatchId) && !keptBoxes.Contains(b.Id)).ExecuteDeleteAsync();
        await _dbContext.ProductionRunProductBatches.Where(b => productIds.Contains(b.ProductionRunProductId) && !keptProductBatches.Contains(b.Id)).ExecuteDeleteAsync();
        await _dbContext.ProductionRunProducts.Where(p => p.ProductionRunId == productionRun.Id && !keptProducts.Contains(p.Id)).ExecuteDeleteAsync();
        await _dbContext.ProductionRunSupplyBatches.Where(b => supplyIds.Contains(b.ProductionRunSupplyId) && !keptSupplyBatches.Contains(b.Id)).ExecuteDeleteAsync();
        await _dbContext.ProductionRunSupplies.Where(s => s.ProductionRunId == productionRun.Id && !keptSupplies.Contains(s.Id)).ExecuteDeleteAsync();
    }

    /// <summary>Ends the run: its active batches end, its started products finish and it takes the status that ends a run.</summary>
    public Task FinalizeProductionRunAsync(Guid productionRunId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var finishedStatus = await _dbContext.ProductionRunStatuses.AsNoTracking().FirstOrDefaultAsync(s => !s.IsActive && !s.IsDeleted)
                                 ?? throw new Exception("Estado de produção finalizada não encontrado");
            var finishedState = await FindByCodeAsync<ProductionState>(ProductionRunProductModel.FinishedStateCode);
            var now = DateTime.Now;
            foreach (var productionBatch in productionRun.ActiveProductionBatches.ToList())
            {
                productionBatch.EndDateTime = now;
                productionBatch.IsAwaitingConfirmation = false;
            }
            foreach (var product in productionRun.ProductionRunProducts.Where(p => !p.IsFinished && p.ProductionState?.Code != ProductionState.Draft))
            {
                product.ProductionState = finishedState;
                product.EndDate = now;
            }
            productionRun.ProductionRunStatus = finishedStatus;
        });

    #region Products

    /// <summary>Replaces the product's values with the given ones; it keeps its batches and joins the active batch of its lanes.</summary>
    public Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct) =>
        ChangeAsync(productionRunId, productionRun =>
        {
            var existing = FindProduct(productionRun, productionRunProduct.Id);
            productionRunProduct.ProductionRunProductBatches = existing.GetEntity().ProductionRunProductBatches;
            var product = new ProductionRunProductModel(productionRunProduct, productionRun);
            productionRun.ProductionRunProducts[productionRun.ProductionRunProducts.IndexOf(existing)] = product;
            if (!product.IsFinished && GetActiveProductionBatch(productionRun, product) is { } productionBatch)
            {
                JoinBatch(product, productionBatch);
            }
            return Task.CompletedTask;
        });

    public Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId) =>
        ChangeAsync(productionRunId, productionRun =>
        {
            var product = FindProduct(productionRun, productionRunProductId);
            if (product.ProductionState?.Code != ProductionState.Draft)
            {
                throw new Exception("Só é possivel remover produtos em rascunho");
            }
            productionRun.ProductionRunProducts.Remove(product);
            return Task.CompletedTask;
        });

    public Task StartProductAsync(Guid productionRunId, Guid productionRunProductId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var inProgress = await FindByCodeAsync<ProductionState>(ProductionRunProductModel.InProgressStateCode);
            StartProduct(productionRun, FindProduct(productionRun, productionRunProductId), inProgress);
        });

    /// <summary>Starts every product that can start.</summary>
    public Task StartAllProductsAsync(Guid productionRunId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var inProgress = await FindByCodeAsync<ProductionState>(ProductionRunProductModel.InProgressStateCode);
            foreach (var product in productionRun.ProductionRunProducts.Where(p => p.CanStart))
            {
                StartProduct(productionRun, product, inProgress);
            }
        });

    public Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var product = FindProduct(productionRun, productionRunProductId);
            if (!product.CanPause)
            {
                throw new Exception("Só é possível pausar produtos em produção");
            }
            product.ProductionState = await FindByCodeAsync<ProductionState>(ProductionRunProductModel.PausedStateCode);
        });

    public Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var product = FindProduct(productionRun, productionRunProductId);
            if (product.ProductionState?.Code == ProductionState.Draft)
            {
                throw new Exception("Produto em rascunho");
            }
            if (!product.CanFinish)
            {
                throw new Exception("Produto já terminado");
            }
            product.ProductionState = await FindByCodeAsync<ProductionState>(ProductionRunProductModel.FinishedStateCode);
            product.EndDate = DateTime.Now;
        });

    private static void StartProduct(ProductionRunModel productionRun, ProductionRunProductModel product, ProductionState inProgress)
    {
        if (!product.CanStart)
        {
            throw new Exception("Só é possível iniciar produtos em rascunho ou em pausa");
        }
        var productionBatch = GetActiveProductionBatch(productionRun, product) ?? throw new Exception("Nenhum lote de produção ativo");
        JoinBatch(product, productionBatch);
        product.ProductionState = inProgress;
        product.StartDate ??= DateTime.Now;
    }

    /// <summary>The active batch of the supplies that feed the product's lanes (of all the run's supplies when it has no lanes).</summary>
    private static ProductionBatchModel? GetActiveProductionBatch(ProductionRunModel productionRun, ProductionRunProductModel product)
    {
        var supplies = product.Lanes.Count > 0 ? productionRun.GetCurrentSuppliesForLanes(product.Lanes).ToList() : productionRun.ProductionRunSupplies.ToList();
        if (product.Lanes.Count > 0 && supplies.Count == 0)
        {
            throw new Exception("Configurar Fornecimento primeiro");
        }
        var productionBatches = supplies.Where(s => s.IsActive)
            .Select(s => s.ActiveProductionBatch)
            .OfType<ProductionBatchModel>()
            .DistinctBy(b => b.Id)
            .ToList();
        if (productionBatches.Count > 1)
        {
            throw new Exception("Erro interno - mais do que um Lote de Produção");
        }
        return productionBatches.FirstOrDefault();
    }

    private static void JoinBatch(ProductionRunProductModel product, ProductionBatchModel productionBatch)
    {
        if (product.ProductionRunProductBatches.All(b => b.ProductionBatchId != productionBatch.Id))
        {
            product.ProductionRunProductBatches.Add(new ProductionRunProductBatchModel(
                new ProductionRunProductBatch { ProductionBatchId = productionBatch.Id }, product));
        }
    }

    private static ProductionRunProductModel FindProduct(ProductionRunModel productionRun, Guid? productionRunProductId) =>
        productionRun.ProductionRunProducts.FirstOrDefault(p => p.Id == productionRunProductId)
        ?? throw new Exception("Produto não encontrado na produção");

    #endregion

    #region Supplies

    public Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId) =>
        ChangeAsync(productionRunId, productionRun =>
        {
            var supply = FindSupply(productionRun, productionRunSupplyId);
            if (supply.ProductionRunSupplyStatus?.Code != ProductionRunSupplyStatus.Waiting)
            {
                throw new Exception("Só é possível remover fornecimentos em espera");
            }
            productionRun.ProductionRunSupplies.Remove(supply);
            supply.Dispose();
            return Task.CompletedTask;
        });

    /// <summary>
    /// Puts the supply on its tracks: it joins the current batch of its scope, or, when that batch holds other eggs
    /// (or there is none), that batch ends and a new one starts for it. The scope's products join the batch.
    /// </summary>
    public Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var supply = FindSupply(productionRun, productionRunSupplyId);
            if (supply.IsActive)
            {
                throw new Exception("Fornecimento já está ativo");
            }

            var laneGroups = productionRun.GetLaneGroupsForTracks(supply.Tracks);
            var productionBatch = productionRun.MaxConcurrentBatches == 1
                ? productionRun.ActiveProductionBatches.FirstOrDefault()
                : productionRun.GetCurrentBatchForScope(laneGroups);
            if (productionBatch is null || productionBatch.MustStartNewBatchFor(supply))
            {
                if (productionBatch is not null)
                {
                    productionBatch.EndDateTime = DateTime.Now;
                    productionBatch.IsAwaitingConfirmation = false;
                }
                productionBatch = await CreateNewProductionBatch(productionRun, supply);
            }

            supply.ProductionRunSupplyStatus = await FindByCodeAsync<ProductionRunSupplyStatus>(ProductionRunSupplyStatus.Active);
            supply.IsNext = false;
            supply.ProductionRunSupplyBatches.Add(new ProductionRunSupplyBatchModel(
                new ProductionRunSupplyBatch { ProductionRunSupplyId = supply.Id, ProductionBatchId = productionBatch.Id }, supply));

            var lanes = laneGroups.SelectMany(g => g.Lanes).ToHashSet();
            foreach (var product in productionRun.ProductionRunProducts.Where(p => !p.IsFinished))
            {
                if (product.Lanes.Any(lanes.Contains) || (product.Lanes.Count == 0 && productionRun.MaxConcurrentBatches == 1))
                {
                    JoinBatch(product, productionBatch);
                }
            }
        });

    private static ProductionRunSupplyModel FindSupply(ProductionRunModel productionRun, Guid productionRunSupplyId) =>
        productionRun.ProductionRunSupplies.FirstOrDefault(s => s.Id == productionRunSupplyId)
        ?? throw new Exception("Fornecimento não encontrado");

    #endregion

    #region Batches

    public Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool isAwaitingConfirmation) =>
        ChangeAsync(productionRunId, productionRun =>
        {
            FindBatch(productionRun, productionBatchId).IsAwaitingConfirmation = isAwaitingConfirmation;
            return Task.CompletedTask;
        });

    public Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId) =>
        ChangeAsync(productionRunId, productionRun =>
        {
            var productionBatch = FindBatch(productionRun, productionBatchId);
            if (!productionBatch.IsActive)
            {
                throw new Exception("Lote de produção já terminado");
            }
            productionBatch.EndDateTime = DateTime.Now;
            productionBatch.IsAwaitingConfirmation = false;
            return Task.CompletedTask;
        });

    private static ProductionBatchModel FindBatch(ProductionRunModel productionRun, Guid productionBatchId) =>
        productionRun.ProductionBatches.FirstOrDefault(b => b.Id == productionBatchId)
        ?? throw new Exception("Lote de produção não encontrado");

    /// <summary>The batch's "Lote de Produção" document.</summary>
    private async Task<DocumentModel?> GetProductionBatchDocumentAsync(ProductionBatchModel productionBatch)
    {
        var document = await EntityWriter.Query<Document>(_dbContext, DocumentUtil.DocumentLPIncludes)
            .FirstOrDefaultAsync(d => d.ProductionBatchId == productionBatch.Id && !d.IsDeleted);
        return document is null ? null : new DocumentModel(document);
    }

    #endregion

    #region Left for the box, byproduct and replenishment jobs

    private Task<string> ConfirmBoxCoreAsync(Guid productionRunId, Guid productionBatchId, string gtin,
        Func<ProductionRunProductBatchModel, Task<ProductionRunBoxModel>> createBox) => throw new NotImplementedException();

    private Task<DocumentLineAllocationModel> GetOrCreateByproductAllocation(DocumentLineModel documentLine, Product product, DocumentModel document,
        ProductionBatchModel productionBatch, Location location) => throw new NotImplementedException();

    private Task AllocateByproductEggInputsAsync(ProductionRunModel productionRun, DocumentModel document, ProductionBatchModel productionBatch,
        ProductionRunSupplyModel productionRunSupply, UOM baseUnitUom, Location location, decimal quantity, Lot outputLot) => throw new NotImplementedException();

    #endregion

    /// <summary>Loads the run, lets the change work on its model and saves it, one change at a time and in one transaction.</summary>
    private async Task ChangeAsync(Guid productionRunId, Func<ProductionRunModel, Task> change)
    {
        await _saveGate.WaitAsync();
        try
        {
            using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
            try
            {
                var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes)
                                    ?? throw new ProductionRunNotFoundException("ProductionRun not found.");
                var productionRunModel = new ProductionRunModel(productionRun);
                await change(productionRunModel);
                await SaveAsync(productionRunModel.GetEntity());
                if (transaction is not null) { await transaction.CommitAsync(); }
            }
            catch
            {
                if (transaction is not null) { await transaction.RollbackAsync(); }
                throw;
            }
        }
        finally { _saveGate.Release(); }
    }

    private async Task<T> FindByCodeAsync<T>(string code) where T : BaseDbEntity =>
        await _dbContext.Set<T>().AsNoTracking().FirstOrDefaultAsync(s => EF.Property<string>(s, "Code") == code && !s.IsDeleted)
        ?? throw new Exception($"Estado '{code}' não encontrado");
}
