/*
 * Integration tests that drive a production run through IProductionRunService using the Production
 * helper. The helper builds a grader, terminal, run, one active supply and the batch that
 * activation creates. Each test adds a product on lanes 1-2 packed in boxes of 10, then confirms
 * boxes by robot code, manually, by simulation or by preprinting. It checks the counts on the
 * product batch, the stock posted to the destination, and the byproduct lots made from cracked and
 * dirty eggs. StartAsync must run before anything that reads RunId or BatchId. Confirmed boxes
 * count toward Quantity, and labelled boxes toward ReportedQuantity, 10 eggs each.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Backend.Tests;

[Collection(AppCollection.Name)]
public class ProductionBoxTests(AppFixture app)
{
    /// <summary>
    /// The scope is never disposed and lasts as long as this instance, which xUnit creates per
    /// test.
    /// </summary>
    private readonly Production _production = new(app.Services.CreateScope().ServiceProvider);

    private IProductionRunService Runs => _production.Runs;

    /// <summary>
    /// Reloads the whole run and takes the product's only batch, since StartAsync makes a single
    /// batch.
    /// </summary>
    private async Task<ProductionRunProductBatchModel> ProductBatchAsync(Guid productId) =>
        (await _production.LoadAsync()).ProductionRunProducts.Single(p => p.Id == productId).ProductionRunProductBatches.Single();

    [Fact]
    public async Task Boxes_AreConfirmedByCode_Manually_AndSimulated_EachCountedOnItsProductBatch()
    {
        await _production.StartAsync();
        var (productId, gtin) = await _production.AddProductAsync();

        // Confirming by grader, batch code and GTIN returns the id of the run that the box was
        // matched to.
        Assert.Equal(_production.RunId, await Runs.ConfirmBoxAsync(_production.GraderId, _production.BatchCode, gtin, "ROBOT-1"));
        // Manual confirmations generate their own codes; two in a row must be consecutive.
        var manual = await Runs.ConfirmBoxManualAsync(_production.RunId, _production.BatchId, gtin);
        var nextManual = await Runs.ConfirmBoxManualAsync(_production.RunId, _production.BatchId, gtin);
        var simulated = await Runs.ConfirmBoxSimulatedAsync(_production.RunId, _production.BatchId, gtin);

        Assert.Matches("^M[0-9]{9}$", manual);
        // Strips the leading letter and checks that the number rose by exactly one.
        Assert.Equal(long.Parse(manual[1..]) + 1, long.Parse(nextManual[1..]));
        Assert.Matches("^S[0-9]{9}$", simulated);
        var productBatch = await ProductBatchAsync(productId);
        // Ordinal sort puts M codes before "ROBOT-1" before S codes, by character value, hence
        // this order.
        Assert.Equal([manual, nextManual, "ROBOT-1", simulated], productBatch.ProductionRunBoxes.Select(b => b.BoxCode).Order(StringComparer.Ordinal));
        Assert.All(productBatch.ProductionRunBoxes, b => Assert.True(b.IsConfirmed && b.LabeledAt != null));
        // In that same order, the two M boxes are manual, while the robot box and the simulated
        // box are not.
        Assert.Equal([true, true, false, false], productBatch.ProductionRunBoxes.OrderBy(b => b.BoxCode, StringComparer.Ordinal).Select(b => b.GetEntity().IsManual));
        var product = productBatch.ProductionRunProduct.GetEntity();
        // 4 confirmed boxes × 10 = 40, both confirmed and reported.
        Assert.Equal((40m, 40m), (product.Quantity, product.ReportedQuantity));

        // Confirming a code a second time is refused with a plain Exception; ThrowsAsync matches
        // the exact type.
        var again = await Assert.ThrowsAsync<Exception>(() => Runs.ConfirmBoxAsync(_production.GraderId, _production.BatchCode, gtin, "ROBOT-1"));
        Assert.Equal("Caixa ROBOT-1 já confirmada", again.Message);
    }

    [Fact]
    public async Task PreprintedBoxes_AreLabelledUnconfirmed_ThenConfirmedByTheirCode()
    {
        await _production.StartAsync();
        var (productId, gtin) = await _production.AddProductAsync();

        // Two preprinted boxes must get distinct codes.
        var codes = await Runs.PreprintBoxesAsync(_production.RunId, _production.BatchId, gtin, 2);

        Assert.Equal(2, codes.Distinct().Count());
        var productBatch = await ProductBatchAsync(productId);
        Assert.All(productBatch.ProductionRunBoxes, b => Assert.True(!b.IsConfirmed && b.LabeledAt != null));
        // Two labelled, unconfirmed boxes: 0 confirmed and 2 × 10 = 20 reported.
        Assert.Equal((0m, 20m), (productBatch.ProductionRunProduct.GetEntity().Quantity, productBatch.ProductionRunProduct.GetEntity().ReportedQuantity));

        // Confirming a preprinted code confirms that existing box rather than adding one, so the
        // count stays 2.
        await Runs.ConfirmBoxAsync(_production.GraderId, _production.BatchCode, gtin, codes[1]);

        productBatch = await ProductBatchAsync(productId);
        Assert.Equal([codes[1]], productBatch.ProductionRunBoxes.Where(b => b.IsConfirmed).Select(b => b.BoxCode));
        Assert.Equal(2, productBatch.ProductionRunBoxes.Count);
        // One confirmed box gives 10; the reported quantity stays 20.
        Assert.Equal((10m, 20m), (productBatch.ProductionRunProduct.GetEntity().Quantity, productBatch.ProductionRunProduct.GetEntity().ReportedQuantity));
    }

    [Fact]
    public async Task ConfirmBox_OfAnUnknownBatchCodeOrGtin_IsRefused()
    {
        await _production.StartAsync();
        var (productId, gtin) = await _production.AddProductAsync();

        // A batch code that matches no run gives ProductionRunNotFoundException.
        await Assert.ThrowsAsync<ProductionRunNotFoundException>(() => Runs.ConfirmBoxAsync(_production.GraderId, "LP-19000101-1", gtin, "ROBOT-1"));
        // A known batch with a GTIN that no packaging has gives a plain Exception.
        await Assert.ThrowsAsync<Exception>(() => Runs.ConfirmBoxAsync(_production.GraderId, _production.BatchCode, HubTests.NewGtin(), "ROBOT-1"));

        // Neither refused call may leave a box behind.
        Assert.Empty((await ProductBatchAsync(productId)).ProductionRunBoxes);
    }

    [Fact]
    public async Task ConfirmBatchFinishedProducts_PutsTheConfirmedBoxesInTheDestination_InTheProductsLotOfTheBatch()
    {
        await _production.StartAsync();
        var (productId, gtin) = await _production.AddProductAsync();
        await Runs.ConfirmBoxManualAsync(_production.RunId, _production.BatchId, gtin);
        await Runs.ConfirmBoxManualAsync(_production.RunId, _production.BatchId, gtin);
        // This box is labelled but not confirmed, so it must not reach stock.
        await Runs.ReportBoxLabeledSimulatedAsync(_production.RunId, _production.BatchId, gtin);

        // Only the two confirmed boxes are posted: 2 × 10 = 20 in the destination.
        await Runs.ConfirmBatchFinishedProductsAsync(_production.RunId, _production.BatchId);

        var product = (await ProductBatchAsync(productId)).ProductionRunProduct.GetEntity();
        var stock = Assert.Single(await _production.StockAsync(product.ProductId!.Value, _production.Destination.Id!.Value));
        Assert.Equal((20m, product.ProductPackagingId), (stock.Quantity, stock.ProductPackaging?.Id));
        // The stock lands in a lot named by the batch code and linked to the batch.
        Assert.Equal((_production.BatchCode, _production.BatchId), (stock.Lot!.Code, stock.Lot.ProductionBatchId));
        Assert.True((await _production.LoadAsync()).ProductionBatches.Single().GetEntity().FinishedGoodsConfirmed);
        // Once the batch has FinishedGoodsConfirmed, a second confirmation is refused.
        await Assert.ThrowsAsync<Exception>(() => Runs.ConfirmBatchFinishedProductsAsync(_production.RunId, _production.BatchId));
    }

    [Fact]
    public async Task ConfirmSupplyBatch_WithCrackedAndDirtyEggs_MakesBothByproductLots_OnceTheBatchHasItsDocument()
    {
        // The dirty, cracked and defect-free raw-egg products must exist before the run starts.
        // RawEggAsync reuses any that earlier tests made.
        var dirty = await _production.RawEggAsync(EggDefect.DirtyId);
        var cracked = await _production.RawEggAsync(EggDefect.CrackedId);
        await _production.RawEggAsync();
        await _production.StartAsync();
        var (_, gtin) = await _production.AddProductAsync();
        var supplyBatchId = (await _production.LoadAsync()).ProductionRunSupplies.Single().ProductionRunSupplyBatches.Single().Id!.Value;
        // 5 cracked and 7 dirty eggs, in the order the assertion below reads them back.
        var confirm = () => Runs.ConfirmSupplyBatchAsync(_production.RunId, _production.BatchId, supplyBatchId, 5, 7);
        // The batch has no document yet, so confirming the supply batch is refused. Confirming
        // finished products below is what creates the document.
        await Assert.ThrowsAsync<ProductionBatchDocumentNotFoundException>(confirm);
        await Runs.ConfirmBoxManualAsync(_production.RunId, _production.BatchId, gtin);
        await Runs.ConfirmBatchFinishedProductsAsync(_production.RunId, _production.BatchId);

        await confirm();

        var supplyBatch = (await _production.LoadAsync()).ProductionRunSupplies.Single().ProductionRunSupplyBatches.Single();
        Assert.Equal((true, 5m, 7m), (supplyBatch.IsConfirmed, supplyBatch.CrackedQuantity, supplyBatch.DirtyQuantity));
        // Dirty eggs go to the production location, and cracked eggs go to breakage loss.
        var dirtyStock = Assert.Single(await _production.StockAsync(dirty.Id!.Value, Location.ProductionId));
        var crackedStock = Assert.Single(await _production.StockAsync(cracked.Id!.Value, Location.BreakageLossId));
        Assert.Equal((7m, 5m), (dirtyStock.Quantity, crackedStock.Quantity));
        Assert.NotEqual(dirtyStock.Lot!.Id, crackedStock.Lot!.Id);
        // Both lots belong to the batch and carry the producer code that StartAsync gave the
        // supply by default.
        Assert.All(new[] { dirtyStock.Lot, crackedStock.Lot }, lot => Assert.Equal((_production.BatchId, "0PT1"), (lot.ProductionBatchId, lot.EggProducerCode)));
        // The LP document of this batch, with allocations loaded, holds the egg inputs.
        var document = (await _production.Get<IDocumentService>().GetAllAsync(new DocumentFilter { DocumentTypeId = DocumentType.LPId }, ["DocumentLines.DocumentLineAllocations"]))
            .Single(d => d.ProductionBatchId == _production.BatchId);
        var eggInputs = document.DocumentLines.Where(l => l.DocumentLineType == DocumentLineType.EggInputComponent).SelectMany(l => l.DocumentLineAllocations);
        // Both sides are ordered by quantity, 5 then 7, so the order of allocations does not
        // matter. Each allocation must output its byproduct lot with its quantity.
        Assert.Equal(new[] { (dirtyStock.Lot.Id, 7m), (crackedStock.Lot.Id, 5m) }.OrderBy(i => i.Item2), eggInputs.Select(a => (a.OutputLotId, a.Quantity)).OrderBy(i => i.Item2));
    }
}

/// <summary>
/// A production run of today on a new grader (track 1 feeds lanes 1-4; its terminal gives the series), taking from a
/// packing centre into a warehouse, whose supply of free-range eggs, fed straight from handling units, is active in a
/// batch; made through the start's services.
/// </summary>
internal sealed class Production(IServiceProvider services)
{
    /// <summary>
    /// A fixed id shared by all tests; RawEggAsync looks products up by it, so they are made once
    /// and then reused.
    /// </summary>
    public static readonly Guid FreeRange = new("0bd5ca39-2d49-4a13-a272-00b17d92e2d2");

    public T Get<T>() where T : notnull => services.GetRequiredService<T>();
    public IProductionRunService Runs => Get<IProductionRunService>();
    /// <summary>
    /// Ten upper-case hex characters taken from a new Guid.
    /// </summary>
    public static string NewCode() => Guid.NewGuid().ToString("N")[..10].ToUpperInvariant();
    public Task<T> AddAsync<T>(T entity) where T : BaseDbEntity => Get<IRepository<T>>().AddAsync(entity);

    public Guid GraderId { get; private set; }
    public Guid RunId { get; private set; }
    public Guid BatchId { get; private set; }
    public string BatchCode { get; private set; } = string.Empty;
    public Series Series { get; private set; } = null!;
    public Location Origin { get; private set; } = null!;
    public Location Destination { get; private set; } = null!;

    /// <summary>
    /// The steps run in dependency order: locations, series, a one-track grader on the packing
    /// centre, its terminal, and the run. A waiting supply of 100 eggs from the given producer is
    /// then added and activated. The supply's lay date is layDaysAgo days before today.
    /// </summary>
    public async Task StartAsync(string producer = "0PT1", int layDaysAgo = 1)
    {
        Origin = await AddAsync(new Location { Code = NewCode(), Name = "Centro", TypeId = LocationType.PackingCentreId });
        Destination = await NewWarehouseAsync();
        Series = await AddAsync(new Series { Code = NewCode(), IsActive = true });
        GraderId = await Get<IEggGraderService>().SaveAsync(new EggGrader { Code = NewCode(), Name = "Moba", NumTracks = 1, TrackGroupLaneMappingStr = "1:1-4", PackingCenterLocationId = Origin.Id });
        await AddAsync(new Terminal { Code = NewCode(), EggGraderId = GraderId, SeriesId = Series.Id, LocationId = Origin.Id, IsActive = true });
        RunId = await Runs.SaveAsync(new ProductionRun
        {
            Date = DateTime.Today, EggGraderId = GraderId, PackingCenterLocationId = Origin.Id, OriginLocationId = Origin.Id, DestinationLocationId = Destination.Id
        });
        await Runs.AddSupplyAsync(RunId, new ProductionRunSupply
        {
            TracksStr = "1", InfeedTypeCode = InfeedTypeCode.Direct, EggProducerTypeCode = EggProducerTypeCode.Internal, EggProducerCode = producer,
            LayDate = DateTime.Today.AddDays(-layDaysAgo), EggProductionSystemId = FreeRange, Quantity = 100, LotId = (await AddAsync(new Lot { Code = NewCode() })).Id,
            ProductionRunSupplyStatus = await Get<IRepository<ProductionRunSupplyStatus>>().FindByAsync(s => s.Code, ProductionRunSupplyStatus.Waiting)
        });
        // Activating the supply is what creates the run's batch; the next line expects exactly
        // one.
        await Runs.ActivateSupplyAsync(RunId, (await LoadAsync()).ProductionRunSupplies.Single().Id!.Value);
        var batch = (await LoadAsync()).ProductionBatches.Single().GetEntity();
        (BatchId, BatchCode) = (batch.Id!.Value, batch.BatchCode);
    }

    /// <summary>
    /// Builds a new model from a fresh reload each time, so models returned by earlier calls do not
    /// see later changes.
    /// </summary>
    public async Task<ProductionRunModel> LoadAsync() => new((await Runs.FindByIdAsync(RunId, ProductionRunUtil.Includes))!);

    public Task<Location> NewWarehouseAsync() => AddAsync(new Location { Code = NewCode(), Name = "Armazém", TypeId = LocationType.WarehouseId });

    /// <summary>
    /// A product of the run on lanes 1-2, in production, packed in boxes of 10 whose packaging has the GTIN and the
    /// components given (quantity per box); gives its id in the run and the GTIN.
    /// </summary>
    public async Task<(Guid Id, string Gtin)> AddProductAsync(decimal plannedQuantity = 0, params (Product Product, decimal Quantity)[] components)
    {
        // A graded-egg product in the base unit, with its packaging of 10 below.
        var product = await AddAsync(new Product { Code = NewCode(), Name = "Ovos M", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.GradedEggId });
        var packaging = await AddAsync(new ProductPackaging { Name = "Caixa 10", GTIN = HubTests.NewGtin(), Quantity = 10, ProductId = product.Id });
        foreach (var (component, quantity) in components)
            await AddAsync(new ProductPackagingLine { ProductPackagingId = packaging.Id, ProductId = component.Id, Quantity = quantity });
        // The product is added in draft and then started, as tests expect it in production.
        var draft = await Get<IRepository<ProductionState>>().FindByAsync(s => s.Code, ProductionState.Draft);
        await Runs.AddProductAsync(RunId, new ProductionRunProduct
        {
            ProductId = product.Id, ProductPackagingId = packaging.Id, PlannedQuantity = plannedQuantity, ProductionState = draft, LanesStr = "1,2"
        });
        // The returned id is the product's row in the run, not the catalog product id.
        var id = (await LoadAsync()).ProductionRunProducts.Single(p => p.GetEntity().ProductId == product.Id).Id!.Value;
        await Runs.StartProductAsync(RunId, id);
        return (id, packaging.GTIN);
    }

    /// <summary>The free-range raw-egg product with the defect (or none), one for all tests.</summary>
    public async Task<Product> RawEggAsync(Guid? eggDefectId = null) =>
        (await Get<IProductService>().GetRawEggProductsWithDefectAsync(FreeRange)).FirstOrDefault(p => p.EggDefectId == eggDefectId)
        ?? await AddAsync(new Product
        {
            Code = NewCode(), Name = "Ovo fresco", UOMId = UOM.BaseUnitId, ProductTypeId = ProductType.RawEggId, EggProductionSystemId = FreeRange, EggDefectId = eggDefectId
        });

    /// <summary>
    /// Reads one product at one location, with virtual locations included.
    /// </summary>
    public Task<List<StockLevel>> StockAsync(Guid productId, Guid locationId) =>
        Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter { ProductIds = [productId], LocationIds = [locationId], IncludeVirtual = true }, true, false);
}
