/*
 * Keeps a grader's production run and its child rows in step with the floor: products start, pause
 * and finish, supplies go on tracks and open or join production batches, boxes are labelled and
 * confirmed, and finished goods and returned stock become documents. The operations that change a
 * run go through ChangeAsync, apart from AddAsync and UpdateAsync. ChangeAsync takes a
 * process-wide gate, opens a transaction unless one is open, loads the run, wraps it in a
 * ProductionRunModel, lets the operation edit that model and saves the run. AddAsync and
 * UpdateAsync save the whole graph through SaveGraphAsync, which deletes stored children absent
 * from the graph, resolves supply lots and stages parents before children. Lots get ids derived
 * from their identifying values, so the same values reach the same lot again.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.Helpers;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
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
    /// <summary>
    /// Static with one permit, so every instance in the process shares it and only one ChangeAsync
    /// body runs at a time, for any run. It is not reentrant: a change that awaited another
    /// ChangeAsync-based method from inside its body would wait on itself forever.
    /// </summary>
    private static readonly SemaphoreSlim _saveGate = new(1, 1);

    private readonly IDocumentService _documentService;
    private readonly IInventoryService _inventoryService;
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

    /// <summary>
    /// The context, the run repository and the event store go to the base constructor; the other
    /// services serve the document, lot, box and stock steps below.
    /// </summary>
    public DBProductionRunService(
        AppDbContext dbContext,
        IRepository<ProductionRun> productionRunRepository,
        IEntityEventStore entityEventStore,
        IDocumentService documentService,
        IInventoryService inventoryService,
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
        _inventoryService = inventoryService;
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

    /// <summary>
    /// The created event is raised only after SaveGraphAsync has saved the graph (and committed,
    /// when it opened the transaction), and it carries the id that SaveGraphAsync returns.
    /// </summary>
    public override async Task<Guid> AddAsync(ProductionRun productionRun)
    {
        var id = await SaveGraphAsync(productionRun, isNew: true);
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun, Guid>(id));
        return id;
    }

    /// <summary>
    /// Unlike AddAsync, this path first deletes the stored children that the given run no longer
    /// holds, then raises the updated event with the run's id.
    /// </summary>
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
        // A transaction is opened only when none is open, so a caller's transaction covers the
        // deletes, lot inserts and save together; when one is opened here, disposing it without a
        // commit after an exception rolls it back.
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        // Only an existing run can have stored children that are missing from the graph; they are
        // deleted straight in the database before anything is staged.
        if (!isNew)
        {
            await DeleteRemovedChildrenAsync(productionRun);
        }
        // Supplies without a lot id take their loaded lot's id, or else the raw-egg lot of their
        // producer, lay date and production system; FindOrAddLotAsync saves that lot at once, so
        // the lot row exists before the supply that points to it is saved.
        foreach (var supply in productionRun.ProductionRunSupplies.Where(s => s.LotId == null))
        {
            supply.LotId = supply.Lot?.Id ?? await GetOrCreateSupplyLotIdAsync(supply);
        }

        // Staging goes parent before children: run, production batches, products, product batches,
        // boxes, supplies, supply batches. Each child takes its parent's Id right after the parent
        // is staged, and a child with no Id is staged as new.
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
                // A supply whose batch collection is null stages no supply batches.
                foreach (var supplyBatch in supply.ProductionRunSupplyBatches ?? [])
                {
                    supplyBatch.ProductionRunSupplyId = supply.Id;
                    EntityWriter.Stage(_dbContext, supplyBatch, supplyBatch.Id == null);
                }
            }
        });

        // Commits only the transaction opened here; under a caller's transaction, the caller
        // commits.
        if (transaction != null)
        {
            await transaction.CommitAsync();
        }
        // The null-forgiving read requires the run to have an Id once it is saved.
        return productionRun.Id!.Value;
    }

    /// <summary>
    /// Deletes, straight in the database and outside the change tracker, each stored box, product
    /// batch, product, supply batch and supply of the run whose Id is not in the given graph.
    /// Children in the graph that have no Id yet put a null into the kept lists, which matches no
    /// stored row.
    /// </summary>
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

        // These id queries are not run here. Each stays an IQueryable and is sent as a subquery
        // inside the deletes below, so it reads the rows as they stand at that delete.
        var productIds = _dbContext.ProductionRunProducts.Where(p => p.ProductionRunId == productionRun.Id).Select(p => p.Id);
        var productBatchIds = _dbContext.ProductionRunProductBatches.Where(b => productIds.Contains(b.ProductionRunProductId)).Select(b => b.Id);
        var supplyIds = _dbContext.ProductionRunSupplies.Where(s => s.ProductionRunId == productionRun.Id).Select(s => s.Id);

        // Order matters: boxes, then product batches, then products, and supply batches before
        // supplies. This way no row is deleted while a child still points to it, and the product
        // subquery still finds a removed product's batches. Example: stored products A and B,
        // graph holds only A: B's boxes go first, then B's batches, then B.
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
            // The first status the query returns that is neither active nor deleted serves as the
            // finishing status; when none is found, this throws before anything changes.
            var finishedStatus = await _dbContext.ProductionRunStatuses.AsNoTracking().FirstOrDefaultAsync(s => !s.IsActive && !s.IsDeleted)
                                 ?? throw new Exception("Estado de produção finalizada não encontrado");
            // The finished product state is looked up by code, and the lookup throws when that
            // state is missing.
            var finishedState = await FindByCodeAsync<ProductionState>(ProductionRunProductModel.FinishedStateCode);
            // One timestamp is shared by every batch end and every product end written in this
            // change.
            var now = DateTime.Now;
            // The list is copied with ToList, so the loop walks the batches that were active on
            // entry while their end times are set.
            foreach (var productionBatch in productionRun.ActiveProductionBatches.ToList())
            {
                productionBatch.EndDateTime = now;
                productionBatch.IsAwaitingConfirmation = false;
            }
            // Products already finished keep their end date, and drafts stay drafts; every other
            // product becomes finished with the shared timestamp.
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
            // FindProduct throws when the id is not among the run's products.
            var existing = FindProduct(productionRun, productionRunProduct.Id);
            // The caller's product takes the stored product's batch links, so the update keeps
            // them; only the join below can add one.
            productionRunProduct.ProductionRunProductBatches = existing.GetEntity().ProductionRunProductBatches;
            var product = new ProductionRunProductModel(productionRunProduct, productionRun);
            // The new model replaces the old one at the same index, so the products keep their
            // order.
            productionRun.ProductionRunProducts[productionRun.ProductionRunProducts.IndexOf(existing)] = product;
            // Only an unfinished product joins. When no batch is active nothing is joined, but a
            // product with lanes and no supplies for them throws from GetActiveProductionBatch.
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
            // Only a product whose state code is draft is removed; a product with no state has a
            // null code and is refused as well.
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
            // The state is looked up once for all products. If any product has no active batch,
            // StartProduct throws and the whole change, including products already started in this
            // loop, is not saved.
            foreach (var product in productionRun.ProductionRunProducts.Where(p => p.CanStart))
            {
                StartProduct(productionRun, product, inProgress);
            }
        });

    public Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var product = FindProduct(productionRun, productionRunProductId);
            // CanPause decides, and the paused state is fetched only after the check passes.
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
            // Drafts are checked first so they get their own message; CanFinish then rejects the
            // rest.
            if (product.ProductionState?.Code == ProductionState.Draft)
            {
                throw new Exception("Produto em rascunho");
            }
            if (!product.CanFinish)
            {
                throw new Exception("Produto já terminado");
            }
            product.ProductionState = await FindByCodeAsync<ProductionState>(ProductionRunProductModel.FinishedStateCode);
            // Finishing sets only the end date; the start date is left as it was.
            product.EndDate = DateTime.Now;
        });

    private static void StartProduct(ProductionRunModel productionRun, ProductionRunProductModel product, ProductionState inProgress)
    {
        // Order: check the state, find the batch (throwing when none is active), join it, then set
        // the state. StartDate keeps the first start, so resuming a paused product leaves it
        // unchanged.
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
        // A product with lanes uses the current supplies of those lanes; one without lanes uses
        // all of the run's supplies.
        var supplies = product.Lanes.Count > 0 ? productionRun.GetCurrentSuppliesForLanes(product.Lanes).ToList() : productionRun.ProductionRunSupplies.ToList();
        // Lanes with no supply for them throws. With no lanes, an empty supply list just leads to
        // no batch.
        if (product.Lanes.Count > 0 && supplies.Count == 0)
        {
            throw new Exception("Configurar Fornecimento primeiro");
        }
        // Only active supplies count, each giving its active batch if it has one, and duplicates
        // by Id collapse. Example: two active supplies both in batch X give one batch; one in X
        // and one in Y give two, which throws.
        var productionBatches = supplies.Where(s => s.IsActive)
            .Select(s => s.ActiveProductionBatch)
            .OfType<ProductionBatchModel>()
            .DistinctBy(b => b.Id)
            .ToList();
        if (productionBatches.Count > 1)
        {
            throw new Exception("Erro interno - mais do que um Lote de Produção");
        }
        // Returns null when no batch is found, and the caller decides what that means.
        return productionBatches.FirstOrDefault();
    }

    private static void JoinBatch(ProductionRunProductModel product, ProductionBatchModel productionBatch)
    {
        // A link is added only when the product has none to this batch, so joining twice adds
        // nothing. The new link carries just the batch id.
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
            // Only a supply whose status code is waiting may be removed; a supply with no status
            // is refused.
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
            // Activating twice is refused.
            if (supply.IsActive)
            {
                throw new Exception("Fornecimento já está ativo");
            }

            // The lane groups fed by the supply's tracks set the scope, both for the batch looked
            // up here and for the products joined below.
            var laneGroups = productionRun.GetLaneGroupsForTracks(supply.Tracks);
            // With one concurrent batch the run has a single scope, so its first active batch is
            // used whatever the tracks; otherwise the current batch of these lane groups is used.
            var productionBatch = productionRun.MaxConcurrentBatches == 1
                ? productionRun.ActiveProductionBatches.FirstOrDefault()
                : productionRun.GetCurrentBatchForScope(laneGroups);
            // A new batch starts when there is none, or when the current one must not take this
            // supply. The current one then ends now and stops awaiting confirmation.
            if (productionBatch is null || productionBatch.MustStartNewBatchFor(supply))
            {
                if (productionBatch is not null)
                {
                    productionBatch.EndDateTime = DateTime.Now;
                    productionBatch.IsAwaitingConfirmation = false;
                }
                // The newly created batch is the one the supply and the products join below.
                productionBatch = await CreateNewProductionBatch(productionRun, supply);
            }

            // The status is set after the batch is settled; if the active status is missing, this
            // throws and nothing of this change is saved, including the batch ended above.
            supply.ProductionRunSupplyStatus = await FindByCodeAsync<ProductionRunSupplyStatus>(ProductionRunSupplyStatus.Active);
            supply.IsNext = false;
            // The link ties the supply to the batch by ids; the supply's earlier links stay.
            supply.ProductionRunSupplyBatches.Add(new ProductionRunSupplyBatchModel(
                new ProductionRunSupplyBatch { ProductionRunSupplyId = supply.Id, ProductionBatchId = productionBatch.Id }, supply));

            var lanes = laneGroups.SelectMany(g => g.Lanes).ToHashSet();
            foreach (var product in productionRun.ProductionRunProducts.Where(p => !p.IsFinished))
            {
                // A product joins when it shares a lane with the scope, or, with one concurrent
                // batch, when it has no lanes. Example: scope lanes 1 and 2, a product on lanes 2
                // and 3 joins; a lane-less product joins only when MaxConcurrentBatches is 1.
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
            // Sets the flag on any batch of the run, ended or not.
            FindBatch(productionRun, productionBatchId).IsAwaitingConfirmation = isAwaitingConfirmation;
            return Task.CompletedTask;
        });

    public Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId) =>
        ChangeAsync(productionRunId, productionRun =>
        {
            var productionBatch = FindBatch(productionRun, productionBatchId);
            // A batch that has already ended cannot end again; ending also clears the awaiting
            // flag.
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
        // Takes the batch's first non-deleted document, loaded with
        // DocumentUtil.DocumentLPIncludes; a null result tells the caller to build one.
        var document = await EntityWriter.Query<Document>(_dbContext, DocumentUtil.DocumentLPIncludes)
            .FirstOrDefaultAsync(d => d.ProductionBatchId == productionBatch.Id && !d.IsDeleted);
        return document is null ? null : new DocumentModel(document);
    }

    #endregion

    #region Boxes

    /// <summary>A box of the product (found by its GTIN) labelled in the batch with a simulated code, not confirmed yet.</summary>
    public Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            // Throws when no product with the GTIN has a link to the batch.
            var productionRunProductBatch = FindProductBatch(productionRun, productionBatchId, gtin);
            // The code comes from the box repository's simulated sequence. The box is added
            // unconfirmed and labelled at once, so the product's reported quantity grows by one
            // box now.
            var box = new ProductionRunBoxModel(new ProductionRunBox { BoxCode = await _productionRunBoxRepository.GetNextSimulatedBoxCodeAsync() }, productionRunProductBatch);
            productionRunProductBatch.ProductionRunBoxes.Add(box);
            Label(box);
            return box.BoxCode;
        });

    /// <summary>Labels that many boxes ahead (simulated codes), all or none; the grader confirms them as it reads them.</summary>
    public async Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
    {
        // A transaction is opened here when none is open, so each ReportBoxLabeledSimulatedAsync
        // call runs inside it and commits nothing of its own. If any box fails, the exception
        // leaves before the commit and disposing the transaction rolls back every box. The gate is
        // taken and released per box, not once for the whole loop.
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        var boxCodes = new List<string>();
        // A quantity of zero or less labels nothing and returns an empty list.
        for (var i = 0; i < quantity; i++)
        {
            boxCodes.Add(await ReportBoxLabeledSimulatedAsync(productionRunId, productionBatchId, gtin));
        }
        if (transaction is not null) { await transaction.CommitAsync(); }
        return boxCodes;
    }

    /// <summary>
    /// Confirms the box <paramref name="createBox"/> gives in the batch, for the run's product with the GTIN: the box
    /// already labelled under that code, or else the new one, labelled now. The product counts what it reported and
    /// made: a box holds one packaging of it (one unit without packaging).
    /// </summary>
    private Task<string> ConfirmBoxCoreAsync(Guid productionRunId, Guid productionBatchId, string gtin,
        Func<ProductionRunProductBatchModel, Task<ProductionRunBoxModel>> createBox) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var productionRunProductBatch = FindProductBatch(productionRun, productionBatchId, gtin);
            // createBox may return a box whose code is already labelled in this product batch.
            // Then the labelled box is the one confirmed and the returned one is dropped;
            // otherwise the returned box is added. Codes are matched only within this product
            // batch.
            var box = await createBox(productionRunProductBatch);
            var labeled = productionRunProductBatch.ProductionRunBoxes.FirstOrDefault(b => b.BoxCode == box.BoxCode);
            if (labeled is null)
            {
                productionRunProductBatch.ProductionRunBoxes.Add(box);
            }
            box = labeled ?? box;
            // A box confirms once; confirming the same code again throws.
            if (box.IsConfirmed)
            {
                throw new Exception($"Caixa {box.BoxCode} já confirmada");
            }
            // A box not labelled yet is labelled now, so reported and made quantities grow alike.
            // Example: with a packaging of 30 per box, a preprinted box added 30 to reported at
            // labelling and now adds 30 to made; an unlabelled box adds 30 to both here.
            if (box.LabeledAt is null)
            {
                Label(box);
            }
            box.IsConfirmed = true;
            productionRunProductBatch.ProductionRunProduct.GetEntity().Quantity += UnitsPerBox(productionRunProductBatch.ProductionRunProduct);
            return box.BoxCode;
        });

    /// <summary>
    /// Labelling counts a box as reported: it stamps the time and adds one box of units to the
    /// product's ReportedQuantity. In this code a box is labelled at most once, since callers label
    /// only new or unlabelled boxes.
    /// </summary>
    private static void Label(ProductionRunBoxModel box)
    {
        box.LabeledAt = DateTime.Now;
        var product = box.ProductionRunProductBatch.ProductionRunProduct;
        product.GetEntity().ReportedQuantity += UnitsPerBox(product);
    }

    /// <summary>
    /// A packaging with a quantity above zero gives that many units per box; no packaging, or a
    /// quantity of zero or less, counts one. Example: a packaging of 12 gives 12, a packaging of 0
    /// gives 1.
    /// </summary>
    private static decimal UnitsPerBox(ProductionRunProductModel product) =>
        product.GetEntity().ProductPackaging is { Quantity: > 0 } packaging ? packaging.Quantity : 1;

    /// <summary>The batch's share of the run's product whose packaging (or, without one, the product) has the GTIN; a product in production first.</summary>
    private static ProductionRunProductBatchModel FindProductBatch(ProductionRunModel productionRun, Guid productionBatchId, string gtin) =>
        productionRun.ProductionRunProducts
            .Where(p => (p.GetEntity().ProductPackaging is { } packaging ? packaging.GTIN : p.GetEntity().Product?.GTIN) == gtin)
            .OrderByDescending(p => p.ProductionState?.Code == ProductionRunProductModel.InProgressStateCode)
            .SelectMany(p => p.ProductionRunProductBatches)
            .FirstOrDefault(b => b.ProductionBatchId == productionBatchId)
        ?? throw new Exception($"Nenhum produto com o GTIN {gtin} no lote de produção");

    #endregion

    #region Production batch document

    /// <summary>
    /// Confirms the batch's finished products: its "Lote de Produção" document (made now if it has none) takes each
    /// product's confirmed boxes into the run's destination location, in the product's lot of the batch.
    /// </summary>
    public Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            var productionBatch = FindBatch(productionRun, productionBatchId);
            // The flag stops a second confirmation. A second one would add every confirmed box
            // again, since all of them are counted each time.
            if (productionBatch.GetEntity().FinishedGoodsConfirmed)
            {
                throw new Exception("Produto acabado do lote já confirmado");
            }
            // A destination location is required, and it is checked before any document is found
            // or made.
            var destinationId = productionRun.GetEntity().DestinationLocationId ?? throw new Exception("Produção sem local de destino");
            // The batch's existing document is reused, so its earlier lines and allocations stay
            // and are added to. Otherwise a new document is built in memory and saved below.
            var document = await GetProductionBatchDocumentAsync(productionBatch) ?? await NewProductionBatchDocumentAsync(productionRun, productionBatch);
            // Walks every product link to this batch; a link without confirmed boxes adds nothing.
            foreach (var productBatch in productionRun.ProductionRunProducts.SelectMany(p => p.ProductionRunProductBatches).Where(b => b.ProductionBatchId == productionBatchId))
            {
                var confirmedBoxes = productBatch.ProductionRunBoxes.Count(b => b.IsConfirmed);
                if (confirmedBoxes == 0)
                {
                    continue;
                }
                var productionRunProduct = productBatch.ProductionRunProduct.GetEntity();
                var product = productionRunProduct.Product ?? throw new Exception("Produto não encontrado");
                // One finished-product line per product, in the product's UOM.
                var line = GetOrCreateLine(document, DocumentLineType.FinishedProduct, product, product.UOMId);
                // One allocation per batch, destination and packaging, placed in the product's lot
                // of the batch.
                var allocation = await GetOrCreateAllocationAsync(line, product, productionBatch, destinationId, productionRunProduct.ProductPackagingId);
                // Example: 4 confirmed boxes with a packaging of 12 add 48 to the allocation; the
                // line then recalculates its quantity.
                allocation.Quantity += confirmedBoxes * UnitsPerBox(productBatch.ProductionRunProduct);
                line.RecalculateQuantity();
            }
            // The flag is set even when no box was confirmed; the document is then still saved,
            // with no new lines.
            productionBatch.GetEntity().FinishedGoodsConfirmed = true;
            // The document is saved once, after every product has been added to it.
            await _documentService.SaveDocumentAsync(document.GetEntity());
        });

    private async Task<DocumentModel> NewProductionBatchDocumentAsync(ProductionRunModel productionRun, ProductionBatchModel productionBatch)
    {
        var batch = productionBatch.GetEntity();
        // The batch's series is used when set; otherwise one is deduced from the grader, whose id
        // must then be set.
        var series = batch.Series ?? await _seriesHelperService.DeduceProductionSeriesAsync(productionRun.EggGraderId!.Value);
        // The document is only built here, dated with the batch's production date; the caller
        // saves it.
        return new DocumentModel(new Document
        {
            DocumentTypeId = DocumentType.LPId,
            DocumentStatusId = DocumentStatus.InProgressId,
            SeriesId = series.Id,
            Date = batch.ProductionDate,
            ProductionBatchId = batch.Id,
            EggGraderId = productionRun.EggGraderId,
            OriginLocationId = productionRun.GetEntity().OriginLocationId,
            DestinationLocationId = productionRun.GetEntity().DestinationLocationId
        });
    }

    private static DocumentLineModel GetOrCreateLine(DocumentModel document, DocumentLineType documentLineType, Product product, Guid? uomId)
    {
        // A line is matched by type and product, so each product has one line per type in the
        // document.
        var line = document.DocumentLines.FirstOrDefault(l => l.DocumentLineType == documentLineType && l.ProductId == product.Id);
        if (line is null)
        {
            // A new line starts at zero. Its UOM option is the one for uomId, else the first
            // option, or none when the line has no options.
            line = new DocumentLineModel(new DocumentLine { DocumentLineType = documentLineType, Product = product, Quantity = 0m });
            line.SelectedUomOption = line.UomOptions.FirstOrDefault(u => u.Uom.Id == uomId) ?? line.UomOptions.FirstOrDefault();
            document.DocumentLines.Add(line);
        }
        return line;
    }

    /// <summary>The line's allocation of the batch into the location, made (empty, in the product's lot of the batch) when missing.</summary>
    private async Task<DocumentLineAllocationModel> GetOrCreateAllocationAsync(DocumentLineModel line, Product product, ProductionBatchModel productionBatch,
        Guid locationId, Guid? productPackagingId = null)
    {
        // Matches on batch, destination and packaging; a null packaging matches only allocations
        // that have none.
        var allocation = line.DocumentLineAllocations.FirstOrDefault(a => a.GetEntity().ProductionBatchId == productionBatch.Id
            && a.GetEntity().DestinationLocationId == locationId && a.GetEntity().ProductPackagingId == productPackagingId);
        if (allocation is null)
        {
            // The lot is found or saved before the allocation is built, so the allocation points
            // to a stored lot.
            var lot = await GetOrCreateBatchLotAsync(productionBatch.GetEntity(), product);
            // New allocations use the product's UOM as both unit and main unit, at a 1/1 ratio.
            // The quantity is left for the caller to add.
            allocation = new DocumentLineAllocationModel(new DocumentLineAllocation
            {
                ProductId = product.Id,
                ProductPackagingId = productPackagingId,
                UOMId = product.UOMId,
                MainUOMId = product.UOMId,
                UOMToMainNumerator = 1,
                UOMToMainDenominator = 1,
                DestinationLocationId = locationId,
                LotId = lot.Id,
                Lot = lot,
                ProductionBatchId = productionBatch.Id
            }, line);
            line.DocumentLineAllocations.Add(allocation);
        }
        return allocation;
    }

    /// <summary>
    /// The product's lot of the batch, with the batch's code, eggs and dates; its id comes from the batch and the
    /// product, so it is found again.
    /// </summary>
    private Task<Lot> GetOrCreateBatchLotAsync(ProductionBatch batch, Product product) => FindOrAddLotAsync(new Lot
    {
        Id = Uuid5Util.Generate($"{batch.BatchCode}/{product.Id}"),
        Code = batch.BatchCode,
        LotTypeId = product.ProductType?.LotTypeId,
        ProductId = product.Id,
        SeriesId = batch.SeriesId,
        ProductionBatchId = batch.Id,
        EggProductionSystemId = batch.EggProductionSystemId ?? batch.EggProductionSystem?.Id,
        EggProducerCode = batch.EggProducerCode,
        LayDate = batch.LayDate,
        ProductionDate = batch.ProductionDate,
        BestBeforeDate = batch.BestBeforeDate,
        PackingCenterLocationId = batch.PackingCenterLocationId ?? batch.PackingCenterLocation?.Id
    });

    /// <summary>
    /// The raw-egg lot of the supply's eggs (producer, lay date, production system); its id comes from them, so it is
    /// found again.
    /// </summary>
    private async Task<Guid> GetOrCreateSupplyLotIdAsync(ProductionRunSupply supply)
    {
        // The production system id is taken from the id field, or else from the loaded object, so
        // either one suffices.
        var eggProductionSystemId = supply.EggProductionSystemId ?? supply.EggProductionSystem?.Id;
        // The key joins producer code, lay date as eight-digit year-month-day and production
        // system id with slashes. The same three values reach the same id, and then the stored lot
        // is returned instead of a new one. A null producer code is empty both in the key and in
        // the lot.
        var lot = await FindOrAddLotAsync(new Lot
        {
            Id = Uuid5Util.Generate($"{supply.EggProducerCode}/{supply.LayDate:yyyyMMdd}/{eggProductionSystemId}"),
            Code = $"{supply.EggProducerCode}-{supply.LayDate:yyyyMMdd}", LotTypeId = LotType.RawEggId,
            EggProducerCode = supply.EggProducerCode ?? string.Empty, LayDate = supply.LayDate, EggProductionSystemId = eggProductionSystemId
        });
        return lot.Id!.Value;
    }

    /// <summary>The stored lot of the given lot's id, or the given lot, added.</summary>
    private async Task<Lot> FindOrAddLotAsync(Lot lot)
    {
        // Looks the lot up by its Id, which must be set; a stored lot is returned as stored,
        // whatever other values were given.
        if (await _lotService.FindByIdAsync(lot.Id!.Value) is { } existing)
        {
            return existing;
        }
        // A missing lot is staged as new and saved at once, so rows that refer to it can be saved
        // after it.
        await EntityWriter.SaveAsync(_dbContext, () => EntityWriter.Stage(_dbContext, lot, isNew: true));
        return lot;
    }

    /// <summary>The byproduct's allocation of the batch into the location (dirty eggs: production; cracked: breakage loss).</summary>
    private Task<DocumentLineAllocationModel> GetOrCreateByproductAllocation(DocumentLineModel documentLine, Product product, DocumentModel document,
        ProductionBatchModel productionBatch, Location location) =>
        GetOrCreateAllocationAsync(documentLine, product, productionBatch, location.Id!.Value);

    /// <summary>
    /// Records that the quantity (in base units) of the supply's eggs became the byproduct's lot: an egg input line of
    /// the raw-egg product of the batch's egg production system, whose allocation of the supply's lot has the output lot.
    /// It moves no stock.
    /// </summary>
    private async Task AllocateByproductEggInputsAsync(ProductionRunModel productionRun, DocumentModel document, ProductionBatchModel productionBatch,
        ProductionRunSupplyModel productionRunSupply, UOM baseUnitUom, Location location, decimal quantity, Lot outputLot)
    {
        // The raw-egg product is the first product without a defect among those of the batch's
        // production system, which must be set; when none is found, this throws.
        var rawEgg = (await _productService.GetRawEggProductsWithDefectAsync(productionBatch.EggProductionSystem!.Id!.Value, ProductUtil.MinimalIncludes))
                     .FirstOrDefault(p => p.EggDefectId == null)
                     ?? throw new Exception("Não foi possivel identificar o produto de Ovos Frescos");
        var line = GetOrCreateLine(document, DocumentLineType.EggInputComponent, rawEgg, baseUnitUom.Id);
        // An allocation is keyed by output lot and the supply's lot, so repeated quantities for
        // the same pair accumulate. Example: 100 then 50 give one allocation of 150.
        var allocation = line.DocumentLineAllocations.FirstOrDefault(a => a.GetEntity().OutputLotId == outputLot.Id && a.GetEntity().LotId == productionRunSupply.LotId);
        if (allocation is null)
        {
            allocation = new DocumentLineAllocationModel(new DocumentLineAllocation
            {
                ProductId = rawEgg.Id,
                UOMId = baseUnitUom.Id,
                LotId = productionRunSupply.LotId,
                OutputLotId = outputLot.Id,
                ProductionBatchId = productionBatch.Id
            }, line);
            line.DocumentLineAllocations.Add(allocation);
        }
        allocation.Quantity += quantity;
        line.RecalculateQuantity();
    }

    #endregion

    #region Replenishments

    /// <summary>Moves the stock (a replenishment at the production) to the location given.</summary>
    public Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            // The run supplies only its grader here, to deduce the series; the run is still loaded
            // and saved under the gate like any other change.
            var series = await _seriesHelperService.DeduceProductionSeriesAsync(productionRun.EggGraderId!.Value);
            // The stock movement helper builds the movement document, and the document is saved at
            // once.
            await _documentService.SaveDocumentAsync(await _stockMovementHelperService.CreateMSDocumentAsync(series, stockLevelReference, quantity, destinationLocationId));
        });

    /// <summary>Moves every handling unit in stock at the run's origin location back to the location it came from.</summary>
    public Task ReturnAllReplenishmentsAsync(Guid productionRunId) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            // An origin location is required.
            var originId = productionRun.GetEntity().OriginLocationId ?? throw new Exception("Produção sem local de origem");
            var series = await _seriesHelperService.DeduceProductionSeriesAsync(productionRun.EggGraderId!.Value);
            // Reads stock at the origin held in handling units, virtual locations included; levels
            // of zero or less are skipped.
            var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter { LocationIds = [originId], HasHandlingUnit = true, IncludeVirtual = true }, true, false);
            foreach (var stockLevel in stockLevels.Where(l => l.Quantity > 0))
            {
                var history = await _inventoryService.GetStockHistoryAsync(new InventoryFilter
                {
                    HandlingUnitId = stockLevel.HandlingUnit!.Id, LotId = stockLevel.Lot?.Id, ProductIds = [stockLevel.Product.Id!.Value]
                });
                // The last outbound movement in the returned history that left a location other
                // than the origin gives the place to return to. When there is none, the change
                // throws and the remaining handling units are not handled.
                var cameFrom = history.LastOrDefault(m => m.LocationId != originId && m.Direction == StockMovementDirection.Out)
                               ?? throw new Exception($"Não é possível determinar o local de origem do volume {stockLevel.HandlingUnit.HandlingUnitIdentifier}");
                // Moves the level's whole quantity back, with one document per stock level.
                await _documentService.SaveDocumentAsync(await _stockMovementHelperService.CreateMSDocumentAsync(
                    series, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity, cameFrom.LocationId!.Value));
            }
        });

    #endregion

    /// <summary>Loads the run, lets the change work on its model and saves it, one change at a time and in one transaction.</summary>
    private Task ChangeAsync(Guid productionRunId, Func<ProductionRunModel, Task> change) =>
        ChangeAsync(productionRunId, async productionRun =>
        {
            // The true result exists only to fit the generic overload.
            await change(productionRun);
            return true;
        });

    private async Task<TResult> ChangeAsync<TResult>(Guid productionRunId, Func<ProductionRunModel, Task<TResult>> change)
    {
        // The gate is awaited before the transaction is opened and released in finally, so a
        // failed change, or one whose run was not found, still frees it.
        await _saveGate.WaitAsync();
        try
        {
            // When a caller already holds a transaction, as PreprintBoxesAsync does, this call
            // neither commits nor rolls back; the caller decides.
            using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
            try
            {
                // The run is reloaded with ProductionRunUtil.Includes on every change, so each
                // change starts from the stored state; a missing run throws
                // ProductionRunNotFoundException.
                var productionRun = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes)
                                    ?? throw new ProductionRunNotFoundException("ProductionRun not found.");
                var productionRunModel = new ProductionRunModel(productionRun);
                // The change edits only the model, and the model's entity is saved afterwards; a
                // change that throws skips the save.
                var result = await change(productionRunModel);
                await SaveAsync(productionRunModel.GetEntity());
                if (transaction is not null) { await transaction.CommitAsync(); }
                return result;
            }
            catch
            {
                // Rolls back only a transaction opened here, then rethrows the original exception.
                if (transaction is not null) { await transaction.RollbackAsync(); }
                throw;
            }
        }
        finally { _saveGate.Release(); }
    }

    /// <summary>
    /// EF.Property reads a property named Code by name, so T must map one. Deleted rows are skipped
    /// and the row is read without tracking; a missing code throws.
    /// </summary>
    private async Task<T> FindByCodeAsync<T>(string code) where T : BaseDbEntity =>
        await _dbContext.Set<T>().AsNoTracking().FirstOrDefaultAsync(s => EF.Property<string>(s, "Code") == code && !s.IsDeleted)
        ?? throw new Exception($"Estado '{code}' não encontrado");
}
