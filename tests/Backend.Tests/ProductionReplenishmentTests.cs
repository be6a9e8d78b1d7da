/*
 * Checks how a production run's replenishments move stock. Adding one moves a handling unit's
 * quantity from its location to the run's origin. Returning one sends it to a given location, and
 * returning all sends each unit back to where it came from. Each test starts a run through the
 * shared Production helper, puts stock in by saving a finished SI document on a fresh handling
 * unit, and reads stock back per location and handling unit. CalculateReplenishments is checked
 * for which products the run requires, their stock at the origin and whether they are running low.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Backend.Tests;

/// <summary>
/// Tests in this collection share one AppFixture and so one running program and database.
/// </summary>
[Collection(AppCollection.Name)]
public class ProductionReplenishmentTests(AppFixture app)
{
    /// <summary>
    /// xUnit builds a new class instance per test, so each test gets its own service scope and its
    /// own Production helper.
    /// </summary>
    private readonly Production _production = new(app.Services.CreateScope().ServiceProvider);

    private IProductionRunService Runs => _production.Runs;

    /// <summary>A finished stock entry (SI) of the quantity into the location, on a new handling unit; gives the stock level it makes.</summary>
    private async Task<StockLevel> StockInAsync(Product product, Location location, decimal quantity, Lot? lot = null)
    {
        // A new handling unit on every call keeps the resulting stock level unique, so it can be
        // found by the handling unit id alone.
        var handlingUnit = await _production.AddAsync(new HandlingUnit { HandlingUnitIdentifier = Production.NewCode(), SeriesId = _production.Series.Id });
        await _production.Get<IDocumentService>().SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.SIId, DocumentStatusId = DocumentStatus.FinishedId, Date = DateTime.Now,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, ProductId = product.Id, Quantity = quantity,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            // The 1/1 unit conversion makes the quantity count in the product's
                            // main unit; the lot is left null when none is given.
                            ProductId = product.Id, LotId = lot?.Id, Quantity = quantity, DestinationLocationId = location.Id, DestinationHandlingUnitId = handlingUnit.Id,
                            UOMToMainNumerator = 1, UOMToMainDenominator = 1
                        }
                    ]
                }
            ]
        });
        // Fails unless exactly one stock line at the location sits on the new handling unit.
        return Assert.Single(await _production.StockAsync(product.Id!.Value, location.Id!.Value), l => l.HandlingUnit?.Id == handlingUnit.Id);
    }

    /// <summary>
    /// Always 360 eggs of a new lot; the defaults give a lot that the replenishment tests accept
    /// for the run, while other lay days or producers are refused.
    /// </summary>
    private async Task<StockLevel> RawEggsInAsync(Location location, int layDaysAgo = 1, string producer = "0PT1")
    {
        var rawEgg = await _production.RawEggAsync();
        var lot = await _production.AddAsync(new Lot { Code = Production.NewCode(), ProductId = rawEgg.Id, LayDate = DateTime.Today.AddDays(-layDaysAgo), EggProducerCode = producer });
        return await StockInAsync(rawEgg, location, 360, lot);
    }

    /// <summary>
    /// Sums every line on the stock level's handling unit at the location, so it gives 0 once the
    /// unit has left (an empty sum is 0).
    /// </summary>
    private async Task<decimal> StockAtAsync(StockLevel stockLevel, Location location) =>
        (await _production.StockAsync(stockLevel.Product.Id!.Value, location.Id!.Value)).Where(l => l.HandlingUnit?.Id == stockLevel.HandlingUnit!.Id).Sum(l => l.Quantity);

    [Fact]
    public async Task Replenishment_IsMovedToTheRunsOrigin_ReturnedToAGivenLocation_OrAllBackWhereTheyCameFrom()
    {
        // The run is started first; RunId and Origin are read from the helper after this.
        await _production.StartAsync();
        var warehouse = await _production.NewWarehouseAsync();
        var eggs = await RawEggsInAsync(warehouse);

        await Runs.AddReplenishmentAsync(_production.RunId, StockLevelReference.FromStockLevel(eggs), 360);
        // Moving all 360 empties the warehouse line and puts the whole quantity at the origin.
        Assert.Equal((0m, 360m), (await StockAtAsync(eggs, warehouse), await StockAtAsync(eggs, _production.Origin)));

        var other = await _production.NewWarehouseAsync();
        // The return must refer to the stock level now at the origin, not the one read from the
        // warehouse earlier.
        var atOrigin = Assert.Single(await _production.StockAsync(eggs.Product.Id!.Value, _production.Origin.Id!.Value));
        // Returns to a third location rather than to the warehouse the eggs came from.
        await Runs.ReturnReplenishmentAsync(_production.RunId, StockLevelReference.FromStockLevel(atOrigin), 360, other.Id!.Value);
        Assert.Equal((360m, 0m), (await StockAtAsync(eggs, other), await StockAtAsync(eggs, _production.Origin)));

        var more = await RawEggsInAsync(warehouse);
        await Runs.AddReplenishmentAsync(_production.RunId, StockLevelReference.FromStockLevel(more), 360);
        // Two replenishments from different sources, a new lot from the warehouse and the first
        // lot from the other location, so the return of all must route each one separately.
        await Runs.AddReplenishmentAsync(_production.RunId, StockLevelReference.FromStockLevel((await _production.StockAsync(eggs.Product.Id!.Value, other.Id!.Value)).Single()), 360);

        await Runs.ReturnAllReplenishmentsAsync(_production.RunId);

        Assert.Empty(await _production.StockAsync(eggs.Product.Id!.Value, _production.Origin.Id!.Value));
        // Each lot ends up back at its own source, 360 apiece, and the origin holds none.
        Assert.Equal((360m, 360m), (await StockAtAsync(more, warehouse), await StockAtAsync(eggs, other)));
    }

    [Theory]
    [InlineData(2, "0PT1", "A data de postura não pode ser anterior à data de postura definida para esta produção")]
    [InlineData(1, "0PT2", "O produtor não pode ser diferente do definido para esta produção")]
    public async Task Replenishment_OfRawEggs_RefusesALotLaidBeforeTheBatch_OrOfAnotherProducer(int layDaysAgo, string producer, string error)
    {
        await _production.StartAsync();
        var warehouse = await _production.NewWarehouseAsync();
        var eggs = await RawEggsInAsync(warehouse, layDaysAgo, producer);

        // A refusal surfaces as a plain Exception whose message is checked exactly.
        var refused = await Assert.ThrowsAsync<Exception>(() => Runs.AddReplenishmentAsync(_production.RunId, StockLevelReference.FromStockLevel(eggs), 360));

        Assert.Equal(error, refused.Message);
        // The refused eggs never left the warehouse.
        Assert.Equal(360m, await StockAtAsync(eggs, warehouse));
    }

    [Fact]
    public async Task CalculateReplenishments_ListsWhatTheRunStillNeeds_WithItsStockAtTheOrigin_AndWhatItNoLongerNeeds()
    {
        await _production.StartAsync();
        // The product type row is looked up by its code in the migrated database.
        var packagingMaterial = await _production.Get<IRepository<ProductType>>().FindByAsync(t => t.Code, "packagingmaterial");
        var labels = await _production.AddAsync(new Product { Code = Production.NewCode(), Name = "Etiquetas", UOMId = UOM.BaseUnitId, ProductTypeId = packagingMaterial!.Id });
        var tape = await _production.AddAsync(new Product { Code = Production.NewCode(), Name = "Fita", UOMId = UOM.BaseUnitId, ProductTypeId = packagingMaterial.Id });
        var (productId, _) = await _production.AddProductAsync(plannedQuantity: 100, (labels, 2));   // 10 boxes, 2 labels each
        var warehouse = await _production.NewWarehouseAsync();
        var service = _production.Get<ProductionReplenishmentService>();
        var run = await _production.LoadAsync();
        var rawEgg = await _production.RawEggAsync();

        // Before any stock is moved, only what the run uses is listed: labels and raw eggs, both
        // required, with 0 at the origin; tape is not used and has no stock, so it is absent.
        var needed = await service.CalculateReplenishmentsAsync(run);

        // OrderBy on a bool puts labels first (false sorts before true), so the check does not
        // depend on the service's order.
        Assert.Equal([(labels.Id, true, 0m), (rawEgg.Id, true, 0m)], needed.Select(r => (r.Product.Id, r.IsRequired, r.Stock)).OrderBy(r => r.Id != labels.Id));
        // The raw-egg row points back at the run's single supply.
        Assert.Equal([run.ProductionRunSupplies.Single().Id!.Value], needed.Single(r => r.Product.Id == rawEgg.Id).ProductionRunSupplyIds);
        Assert.False(await service.HasNecessaryReplenishmentsAsync(run, productId));

        // Only 5 labels are moved against the 2 per box the product needs.
        await Runs.AddReplenishmentAsync(_production.RunId, StockLevelReference.FromStockLevel(await StockInAsync(labels, warehouse, 5)), 5);
        await Runs.AddReplenishmentAsync(_production.RunId, StockLevelReference.FromStockLevel(await RawEggsInAsync(warehouse)), 360);
        // Tape is stocked straight into the origin rather than added as a replenishment, so it
        // shows up as present but not required.
        await StockInAsync(tape, _production.Origin, 3);
        // The run is reloaded because the loaded model does not pick up the stock moved since.
        run = await _production.LoadAsync();

        var replenished = await service.CalculateReplenishmentsAsync(run);

        // Labels are running low at 5, the 360 raw eggs are not, and tape is listed with its 3
        // units though not required.
        Assert.Equal([(labels.Id, true, 5m, true), (rawEgg.Id, true, 360m, false), (tape.Id, false, 3m, false)],
            replenished.Select(r => (r.Product.Id, r.IsRequired, r.Stock, r.IsRunningLow)).OrderBy(r => r.Id == labels.Id ? 0 : r.Id == rawEgg.Id ? 1 : 2));
        // Every line links to its own row and to stock at the origin.
        Assert.All(replenished, r => Assert.All(r.Lines, l => Assert.Equal((r, _production.Origin.Id), (l.Parent, l.StockLevel!.Location.Id))));
        Assert.True(await service.HasNecessaryReplenishmentsAsync(run, productId));
        // With showCompleted false the raw eggs drop out, leaving the running-low labels and the
        // unrequired tape.
        Assert.Equal(new[] { labels.Id, tape.Id }.Order(), (await service.CalculateReplenishmentsAsync(run, showCompleted: false)).Select(r => r.Product.Id).Order());
    }
}
