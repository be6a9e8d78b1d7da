/*
 * Exercises the production run service against the migrated database through ServiceTest. Each
 * test builds a run on a new packing centre and two-track grader, adds supplies and products
 * through the service, and reloads the run into a ProductionRunModel to check the outcome.
 * Activating a supply starts a batch with the day's next lot number, or continues the current one
 * when the eggs are the same, and products on its lanes join that batch. Products move from draft
 * through started, paused and finished, and removal, batch finishing and run finalisation are
 * checked against those states. Lot numbers are checked to count per day.
 */
using System.Linq.Expressions;
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Models;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Backend.Tests;

[Collection(AppCollection.Name)]
public class ProductionRunServiceTests(AppFixture app) : ServiceTest(app)
{
    /// <summary>
    /// Resolved from the test's own scope on each use.
    /// </summary>
    private IProductionRunService Runs => Get<IProductionRunService>();

    // The statuses and states a run goes through are rows of the migrated database.
    private async Task<T> RowAsync<T>(Expression<Func<T, string>> code, string value) where T : BaseDbEntity =>
        (await Get<IRepository<T>>().FindByAsync(code, value))!;

    /// <summary>A run of today on a new grader whose track 1 feeds lanes 1-4 and track 2 lanes 5-8.</summary>
    private async Task<Guid> NewRunAsync()
    {
        // The same packing centre is used as both the run's packing centre and its origin.
        var packingCentre = await AddAsync(new Location { Code = NewCode(), Name = "Centro", TypeId = LocationType.PackingCentreId });
        var graderId = await Get<IEggGraderService>().SaveAsync(new EggGrader
        {
            Code = NewCode(), Name = "Moba", NumTracks = 2, TrackGroupLaneMappingStr = "1:1-4;2:5-8", PackingCenterLocationId = packingCentre.Id
        });
        // SaveAsync gives back the new run's id, which every later call takes.
        return await Runs.SaveAsync(new ProductionRun
        {
            Date = DateTime.Today, EggGraderId = graderId, PackingCenterLocationId = packingCentre.Id, OriginLocationId = packingCentre.Id
        });
    }

    /// <summary>Adds a waiting supply of organic eggs on track 1, without a lot as the run screen adds it, and gives its id.</summary>
    private async Task<Guid> AddSupplyAsync(Guid runId, string producer = "0PT1", int layDaysAgo = 1)
    {
        // The supply is given the status entity read from the database, not just an id.
        var waiting = await RowAsync<ProductionRunSupplyStatus>(s => s.Code, ProductionRunSupplyStatus.Waiting);
        // Single throws unless exactly one production system has code 0.
        var organic = (await Get<IEggProductionSystemService>().GetAllAsync()).Single(s => s.Code == 0);
        // The ids are recorded before adding, so the new supply can be told apart afterwards as
        // the one not in this list.
        var before = (await LoadAsync(runId)).ProductionRunSupplies.Select(s => s.Id).ToList();
        await Runs.AddSupplyAsync(runId, new ProductionRunSupply
        {
            TracksStr = "1", EggProducerTypeCode = EggProducerTypeCode.Internal, EggProducerCode = producer, LayDate = DateTime.Today.AddDays(-layDaysAgo),
            EggProductionSystem = organic, ProductionRunSupplyStatus = waiting
        });
        return (await LoadAsync(runId)).ProductionRunSupplies.Single(s => !before.Contains(s.Id)).Id!.Value;
    }

    /// <summary>Adds a draft product on the given lanes and gives its id.</summary>
    private async Task<Guid> AddProductAsync(Guid runId, string lanes = "1,2")
    {
        var product = await AddAsync(new Product { Code = NewCode(), Name = "Ovos M" });
        // Products are added in the Draft state, which is what lets them be started or removed
        // later.
        await Runs.AddProductAsync(runId, new ProductionRunProduct { ProductId = product.Id, ProductionState = await RowAsync<ProductionState>(s => s.Code, ProductionState.Draft), LanesStr = lanes });
        // The model wraps the entity, so the product id is read through GetEntity.
        return (await LoadAsync(runId)).ProductionRunProducts.Single(p => p.GetEntity().ProductId == product.Id).Id!.Value;
    }

    /// <summary>
    /// Loading with ProductionRunUtil.Includes fills the supplies, products and batches the models
    /// are built from.
    /// </summary>
    private async Task<ProductionRunModel> LoadAsync(Guid runId) => new((await Runs.FindByIdAsync(runId, ProductionRunUtil.Includes))!);

    [Fact]
    public async Task ActivateSupply_StartsABatch_WithTheNextLotNumberOfTheDay_AndTheProductsOfItsLanesJoinIt()
    {
        var runId = await NewRunAsync();
        var supplyId = await AddSupplyAsync(runId);
        var productId = await AddProductAsync(runId);
        // This takes a number from today's counter, so activation must take the next one: if this
        // returns 7, the batch code ends in -8 and LotSequenceNumber is 8.
        var lastNumber = await Get<ISequenceCounterService>().AllocateNextLotNumberAsync(DateTime.Today);

        await Runs.ActivateSupplyAsync(runId, supplyId);

        var run = await LoadAsync(runId);
        var batch = Assert.Single(run.ProductionBatches).GetEntity();
        Assert.Equal($"LP-{DateTime.Today:yyyyMMdd}-{lastNumber + 1}", batch.BatchCode);
        Assert.Equal(lastNumber + 1, batch.LotSequenceNumber);
        Assert.Equal(TradeLotUtil.GenerateTradeLotCode(DateTime.Today, isExternal: false), batch.TradeLotCode);
        // The producer comes from the supply; the best-before date is expected 27 days after
        // today.
        Assert.Equal(("0PT1", DateTime.Today.AddDays(27)), (batch.EggProducerCode, batch.BestBeforeDate));
        var supply = run.ProductionRunSupplies.Single(s => s.Id == supplyId);
        Assert.True(supply.IsActive);
        var lot = supply.GetEntity().Lot!;
        // Activation creates a raw-egg lot on the supply from the supply's producer and lay date.
        Assert.Equal((LotType.RawEggId, "0PT1", DateTime.Today.AddDays(-1)), (lot.LotTypeId, lot.EggProducerCode, lot.LayDate));
        Assert.Equal(batch.Id, supply.ActiveProductionBatch?.Id);
        // The product sits on lanes 1 and 2, which track 1 feeds, so it joins the batch of the
        // supply on track 1.
        Assert.Equal(batch.Id, run.ProductionRunProducts.Single(p => p.Id == productId).ProductionRunProductBatches.Single().ProductionBatchId);
    }

    [Theory]
    [InlineData("0PT1", 1, false)]   // the same eggs: the batch goes on
    [InlineData("0PT2", 1, true)]    // another producer
    [InlineData("0PT1", 2, true)]    // another lay date
    public async Task ActivateSupply_StartsANewBatchOnlyForOtherEggs(string producer, int layDaysAgo, bool newBatch)
    {
        var runId = await NewRunAsync();
        await Runs.ActivateSupplyAsync(runId, await AddSupplyAsync(runId));
        var productId = await AddProductAsync(runId);
        var first = (await LoadAsync(runId)).ProductionBatches.Single().Id;

        // With the same producer and lay date the first batch goes on; with either one different a
        // second batch starts, and only one stays active.
        var secondId = await AddSupplyAsync(runId, producer, layDaysAgo);
        await Runs.ActivateSupplyAsync(runId, secondId);

        var run = await LoadAsync(runId);
        var active = Assert.Single(run.ActiveProductionBatches);
        Assert.Equal(newBatch, active.Id != first);
        Assert.Equal(newBatch ? 2 : 1, run.ProductionBatches.Count);
        Assert.Equal(active.Id, run.ProductionRunSupplies.Single(s => s.Id == secondId).ActiveProductionBatch?.Id);
        // The product, added after the first activation, must also hold whichever batch is active
        // now.
        Assert.Contains(active.Id, run.ProductionRunProducts.Single(p => p.Id == productId).ProductionRunProductBatches.Select(b => b.ProductionBatchId));
    }

    [Fact]
    public async Task AddProduct_OnLanesNoSupplyFeeds_IsRefused()
    {
        var runId = await NewRunAsync();
        await AddSupplyAsync(runId);

        // Lanes 5 and 6 belong to track 2, and the only supply is on track 1.
        var error = await Assert.ThrowsAsync<Exception>(() => AddProductAsync(runId, lanes: "5,6"));

        Assert.Equal("Configurar Fornecimento primeiro", error.Message);
        // Nothing is saved when the product is refused.
        Assert.Empty((await LoadAsync(runId)).ProductionRunProducts);
    }

    [Fact]
    public async Task Product_Starts_Pauses_AndFinishes()
    {
        var runId = await NewRunAsync();
        var supplyId = await AddSupplyAsync(runId);
        var productId = await AddProductAsync(runId);
        // A product cannot start before a supply has been activated.
        Assert.Equal("Nenhum lote de produção ativo", (await Assert.ThrowsAsync<Exception>(() => Runs.StartProductAsync(runId, productId))).Message);
        await Runs.ActivateSupplyAsync(runId, supplyId);
        // Reads the product out of whichever reload is passed in.
        ProductionRunProductModel Product(ProductionRunModel run) => run.ProductionRunProducts.Single(p => p.Id == productId);

        await Runs.StartProductAsync(runId, productId);
        var started = Product(await LoadAsync(runId));
        Assert.Equal((ProductionRunProductModel.InProgressStateCode, true), (started.ProductionState!.Code, started.StartDate != null));
        // A started product can neither start again nor be removed.
        await Assert.ThrowsAsync<Exception>(() => Runs.StartProductAsync(runId, productId));
        await Assert.ThrowsAsync<Exception>(() => Runs.RemoveProductAsync(runId, productId));

        await Runs.PauseProductAsync(runId, productId);
        Assert.Equal(ProductionRunProductModel.PausedStateCode, Product(await LoadAsync(runId)).ProductionState!.Code);
        // Pausing a paused product is refused.
        await Assert.ThrowsAsync<Exception>(() => Runs.PauseProductAsync(runId, productId));

        // Finishing is allowed straight from paused; after that the product cannot start again.
        await Runs.FinishProductAsync(runId, productId);
        var finished = Product(await LoadAsync(runId));
        Assert.Equal((ProductionRunProductModel.FinishedStateCode, true), (finished.ProductionState!.Code, finished.EndDate != null));
        await Assert.ThrowsAsync<Exception>(() => Runs.StartProductAsync(runId, productId));
    }

    [Fact]
    public async Task StartAllProducts_StartsEveryProductThatCanStart()
    {
        var runId = await NewRunAsync();
        await Runs.ActivateSupplyAsync(runId, await AddSupplyAsync(runId));
        await AddProductAsync(runId, lanes: "1");
        await AddProductAsync(runId, lanes: "2");

        // Both products are on lanes of track 1, so both can join the active batch and start.
        await Runs.StartAllProductsAsync(runId);

        Assert.All((await LoadAsync(runId)).ProductionRunProducts, p => Assert.Equal(ProductionRunProductModel.InProgressStateCode, p.ProductionState!.Code));
    }

    [Fact]
    public async Task UpdateProduct_ReplacesItsValues_KeepingItsBatches_AndRemoveProduct_TakesTheDraftOutWithThem()
    {
        var runId = await NewRunAsync();
        await Runs.ActivateSupplyAsync(runId, await AddSupplyAsync(runId));
        var productId = await AddProductAsync(runId);
        // The entity is taken from the model, changed and sent back whole.
        var product = (await LoadAsync(runId)).ProductionRunProducts.Single().GetEntity();
        product.PlannedQuantity = 100;
        product.LanesStr = "3";

        await Runs.UpdateProductAsync(runId, product);

        var updated = (await LoadAsync(runId)).ProductionRunProducts.Single();
        Assert.Equal((100m, "3"), (updated.GetEntity().PlannedQuantity, updated.GetEntity().LanesStr));
        // The batch link survives the update; lane 3 is still fed by track 1.
        Assert.Single(updated.ProductionRunProductBatches);

        // The product was never started, so removal is allowed here, unlike for the started
        // product above.
        await Runs.RemoveProductAsync(runId, productId);
        Assert.Empty((await LoadAsync(runId)).ProductionRunProducts);
    }

    [Fact]
    public async Task RemoveSupply_TakesAWaitingSupply_NotAnActiveOne()
    {
        var runId = await NewRunAsync();
        var activeId = await AddSupplyAsync(runId);
        await Runs.ActivateSupplyAsync(runId, activeId);
        var waitingId = await AddSupplyAsync(runId);

        await Runs.RemoveSupplyAsync(runId, waitingId);
        // Only the waiting supply can be removed; the active one is refused and stays.
        await Assert.ThrowsAsync<Exception>(() => Runs.RemoveSupplyAsync(runId, activeId));

        Assert.Equal([activeId], (await LoadAsync(runId)).ProductionRunSupplies.Select(s => s.Id!.Value));
    }

    [Fact]
    public async Task Batch_AwaitsConfirmation_ThenFinishes_AndItsSupplyHasNoActiveBatchLeft()
    {
        var runId = await NewRunAsync();
        var supplyId = await AddSupplyAsync(runId);
        await Runs.ActivateSupplyAsync(runId, supplyId);
        var batchId = (await LoadAsync(runId)).ProductionBatches.Single().Id!.Value;

        // The flag can be set while the batch is active.
        await Runs.SetBatchAwaitingConfirmationAsync(runId, batchId, true);
        Assert.True((await LoadAsync(runId)).ProductionBatches.Single().IsAwaitingConfirmation);

        await Runs.FinishBatchAsync(runId, batchId);
        var run = await LoadAsync(runId);
        var batch = run.ProductionBatches.Single();
        // Finishing clears both the active and the awaiting flag.
        Assert.Equal((false, false), (batch.IsActive, batch.IsAwaitingConfirmation));
        Assert.Null(run.ProductionRunSupplies.Single().ActiveProductionBatch);
        // A finished batch cannot be finished again.
        await Assert.ThrowsAsync<Exception>(() => Runs.FinishBatchAsync(runId, batchId));
    }

    [Fact]
    public async Task FinalizeProductionRun_EndsItsBatchesAndStartedProducts_AndLeavesTheGraderNoUnfinishedRun()
    {
        var runId = await NewRunAsync();
        await Runs.ActivateSupplyAsync(runId, await AddSupplyAsync(runId));
        var productId = await AddProductAsync(runId);
        await Runs.StartProductAsync(runId, productId);
        var graderId = (await LoadAsync(runId)).EggGraderId!.Value;
        // Before finalising, the run is found as its grader's unfinished run.
        Assert.Equal(runId, (await Runs.FindUnfinishedByEggGraderIdAsync(graderId))?.Id);

        await Runs.FinalizeProductionRunAsync(runId);

        var run = await LoadAsync(runId);
        Assert.Empty(run.ActiveProductionBatches);
        // The started product is finished by finalisation too.
        Assert.True(run.ProductionRunProducts.Single().IsFinished);
        Assert.Null(await Runs.FindUnfinishedByEggGraderIdAsync(graderId));
    }

    [Fact]
    public async Task LotNumbers_RunPerProductionDate_FromOne()
    {
        var counter = Get<ISequenceCounterService>();
        // A fixed day in the past keeps this counter apart from the days other tests allocate on.
        var day = new DateTime(1990, 1, 2);

        var first = await counter.AllocateNextLotNumberAsync(day.AddHours(8));
        var second = await counter.AllocateNextLotNumberAsync(day.AddHours(15));
        var nextDay = await counter.AllocateNextLotNumberAsync(day.AddDays(1));

        // The time of day is ignored: 8h and 15h share one counter, and the next day starts again
        // at 1.
        Assert.Equal((1L, 2L, 1L), (first, second, nextDay));
    }
}
