/*
 * Integration tests for the egg grader service, run against the shared app fixture. Each test
 * builds its own rows with fresh codes, saves through IEggGraderService and reads back through
 * FindByIdAsync with the child paths it needs. They check four things: saving brings the stored
 * child collections in line with the graph passed in; a duplicate laying house stores nothing; the
 * lane mapping cannot change while a run has supplies on the grader; and loading a consumable
 * moves stock between lots on a track's virtual location. Stock is posted and read through the
 * document and inventory services.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Interfaces;

namespace Backend.Tests;

[Collection(AppCollection.Name)]
public class EggGraderServiceTests(AppFixture app) : ServiceTest(app)
{
    /// <summary>
    /// Include paths for FindByIdAsync. The third is a dotted path, so each equipment's consumables
    /// load too, and the consumable assertions rely on that.
    /// </summary>
    private static readonly string[] Children =
    [
        nameof(EggGrader.LayingHouses), nameof(EggGrader.EggGraderProductMappings),
        $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}"
    ];

    /// <summary>
    /// Only the Id of the passed grader is read, so a bare new EggGrader { Id = id } is enough. The
    /// result is forced non-null, so a missing grader shows up later as a null reference, not here.
    /// </summary>
    private async Task<EggGrader> ReloadAsync(EggGrader grader) => (await Get<IEggGraderService>().FindByIdAsync(grader.Id!.Value, Children))!;

    [Fact]
    public async Task Save_StoresTheGraderWithItsChildren_AndAnUpdateAddsChangesAndRemovesThem()
    {
        // Three locations, so the update can drop P1, keep P2 and add P3.
        var houses = new[] { "P1", "P2", "P3" }.Select(name => new Location { Code = NewCode(), Name = name }).ToList();
        foreach (var house in houses) await AddAsync(house);
        var labels = await AddAsync(new Product { Code = NewCode(), Name = "Etiquetas" });
        var tape = await AddAsync(new Product { Code = NewCode(), Name = "Fita" });
        var service = Get<IEggGraderService>();

        // First save: two of the three houses, one equipment on track 1 using 2 labels per
        // thousand eggs, and one product mapping. Consumables and mappings name the product by
        // navigation only, so the ProductId assertions below also check that the service resolves
        // it.
        var id = await service.SaveAsync(new EggGrader
        {
            Code = NewCode(), Name = "Moba", NumTracks = 2, TrackGroupLaneMappingStr = "1:1-4;2:5-8",
            LayingHouses = [new() { LocationId = houses[0].Id }, new() { LocationId = houses[1].Id }],
            EggGraderEquipments = [new() { Name = "Etiquetadora", EggGraderTrack = 1, EggGraderEquipmentConsumables = [new() { Product = labels, RatePerThousandEggs = 2 }] }],
            EggGraderProductMappings = [new() { Product = labels, EggGraderProductCode = "A" }]
        });
        var saved = await ReloadAsync(new EggGrader { Id = id });
        // Both sides are ordered, so the check does not depend on the order the service returns
        // children in.
        Assert.Equal(new[] { houses[0].Id, houses[1].Id }.Order(), saved.LayingHouses!.Select(h => h.LocationId).Order());
        Assert.Equal(labels.Id, saved.EggGraderEquipments!.Single().EggGraderEquipmentConsumables!.Single().ProductId);
        Assert.Equal("A", saved.EggGraderProductMappings!.Single().EggGraderProductCode);

        // One save on the reloaded graph must apply every kind of change at once. P1 is removed
        // and P3 is added without an Id. The existing equipment is renamed and its consumable is
        // switched to tape. A second equipment is added on track 2, and the mappings are emptied.
        saved.LayingHouses!.RemoveAt(saved.LayingHouses.FindIndex(h => h.LocationId == houses[0].Id));
        saved.LayingHouses.Add(new EggGraderLayingHouse { LocationId = houses[2].Id });
        var equipment = saved.EggGraderEquipments!.Single();
        equipment.Name = "Impressora";
        equipment.EggGraderEquipmentConsumables!.Single().Product = tape;
        saved.EggGraderEquipments.Add(new EggGraderEquipment { Name = "Carimbo", EggGraderTrack = 2 });
        // An empty list here must end up as no stored mappings once the save is done.
        saved.EggGraderProductMappings = [];
        await service.SaveAsync(saved);

        var updated = await ReloadAsync(saved);
        Assert.Equal(new[] { houses[1].Id, houses[2].Id }.Order(), updated.LayingHouses!.Select(h => h.LocationId).Order());
        // Sorted, the names give Carimbo before Impressora, hence the order of the expected array.
        Assert.Equal(["Carimbo", "Impressora"], updated.EggGraderEquipments!.Select(e => e.Name).Order());
        // The consumable row is kept, but it must now point at tape, so a Product change on an
        // existing child has to be written through.
        Assert.Equal(tape.Id, updated.EggGraderEquipments!.Single(e => e.Name == "Impressora").EggGraderEquipmentConsumables!.Single().ProductId);
        Assert.Empty(updated.EggGraderProductMappings!);
    }

    [Fact]
    public async Task Save_RefusesTheSameLayingHouseTwice()
    {
        var house = await AddAsync(new Location { Code = NewCode(), Name = "P1" });
        // The same LocationId appears twice within one grader.
        var grader = new EggGrader { Code = NewCode(), Name = "Moba", LayingHouses = [new() { LocationId = house.Id }, new() { LocationId = house.Id }] };

        // The save must throw, and the lookup by code afterwards must find nothing, so no part of
        // the grader may be stored.
        await Assert.ThrowsAsync<InvalidOperationException>(() => Get<IEggGraderService>().SaveAsync(grader));
        Assert.Null(await Get<IEggGraderService>().FindByCodeAsync(grader.Code));
    }

    /// <summary>
    /// Only a changed mapping on a grader that a run uses is refused. Keeping the same string while
    /// in use is allowed, and so is a change when no run uses the grader.
    /// </summary>
    [Theory]
    [InlineData(true, "1:1-4;2:5-8", false)]   // same mapping, grader in use
    [InlineData(false, "1,2:1-8", false)]      // other mapping, grader not in use
    [InlineData(true, "1,2:1-8", true)]        // other mapping, grader in use
    public async Task LaneMappingChange_IsRefusedWhileAnUnfinishedRunHasSuppliesOnTheGrader(bool inUse, string newMapping, bool refused)
    {
        var service = Get<IEggGraderService>();
        // The grader is saved before any run exists, so every case starts from the mapping
        // "1:1-4;2:5-8".
        var id = await service.SaveAsync(new EggGrader { Code = NewCode(), Name = "Moba", NumTracks = 2, TrackGroupLaneMappingStr = "1:1-4;2:5-8" });
        if (inUse)
        {
            var lot = await AddAsync(new Lot { Code = NewCode() });
            // A run dated today with one supply on track 1 is what puts the grader in use. The run
            // is not finished here.
            await Get<IProductionRunService>().SaveAsync(new ProductionRun
            {
                Date = DateTime.Today, EggGraderId = id,
                ProductionRunSupplies = [new() { TracksStr = "1", LotId = lot.Id, EggProducerTypeCode = EggProducerTypeCode.Internal }]
            });
        }

        // Loaded without children, so the only field that differs from the stored row is the
        // mapping string.
        var grader = (await service.FindByIdAsync(id))!;
        grader.TrackGroupLaneMappingStr = newMapping;
        var save = () => service.SaveAsync(grader);

        if (refused)
        {
            // xUnit's ThrowsAsync matches the exact type, so the service has to throw a plain
            // Exception, not a subclass, carrying exactly this message.
            var error = await Assert.ThrowsAsync<Exception>(save);
            Assert.Equal("Não é possível alterar configuração das pistas/linhas com a classificadora em uso", error.Message);
        }
        else
        {
            await save();
        }
        // Reread from the store: a refused save keeps the old mapping, and an accepted one stores
        // the new string. For example, the second case ends with "1,2:1-8".
        Assert.Equal(refused ? "1:1-4;2:5-8" : newMapping, (await service.FindByIdAsync(id))!.TrackGroupLaneMappingStr);
    }

    [Fact]
    public async Task LoadConsumable_WritesTheTracksOldStockOffToBreakageLoss_AndMovesOneUnitOfTheNewOneIn()
    {
        var unit = await AddAsync(new UOM { Code = NewCode(), Name = "Unidade", CategoryId = Guid.NewGuid() });
        var labels = await AddAsync(new Product { Code = NewCode(), Name = "Etiquetas", UOMId = unit.Id });
        var series = await AddAsync(new Series { Code = NewCode(), IsActive = true });
        // The warehouse holds the new lot's stock and is also the location of the grader's
        // terminal.
        var warehouse = await AddAsync(new Location { Code = NewCode(), Name = "Armazém", TypeId = LocationType.WarehouseId });
        var (oldLot, newLot) = (await AddAsync(new Lot { Code = NewCode(), ProductId = labels.Id }), await AddAsync(new Lot { Code = NewCode(), ProductId = labels.Id }));
        var service = Get<IEggGraderService>();
        // One equipment on track 2, with labels as its only consumable.
        var graderId = await service.SaveAsync(new EggGrader
        {
            Code = NewCode(), Name = "Moba", NumTracks = 2,
            EggGraderEquipments = [new() { Name = "Etiquetadora", EggGraderTrack = 2, EggGraderEquipmentConsumables = [new() { ProductId = labels.Id }] }]
        });
        // An active terminal linking the grader, the series and the warehouse is part of the setup
        // that the load runs against.
        await AddAsync(new Terminal { Code = NewCode(), EggGraderId = graderId, SeriesId = series.Id, LocationId = warehouse.Id, IsActive = true });
        // The grader's tracks exist as virtual locations; the one numbered 2 is where this
        // equipment's consumable stock sits.
        var track = (await Get<ILocationService>().GetVirtualForEggGraderAsync(graderId)).Single(l => l.EggGraderTrackNum == 2);
        // 3 units of the old lot go onto track 2, and 10 units of the new lot go into the
        // warehouse.
        await StockInAsync(series, labels, oldLot, track, 3);
        await StockInAsync(series, labels, newLot, warehouse, 10);
        // The warehouse holds only the new lot, so exactly one stock level is expected there.
        var newStock = (await StockAsync(labels, warehouse)).Single();
        var equipment = (await service.FindByIdAsync(graderId, [nameof(EggGrader.EggGraderEquipments)]))!.EggGraderEquipments!.Single();

        // The new lot is referenced through the stock level it was read from, not through its lot
        // id alone.
        await service.LoadConsumableAsync(graderId, equipment.Id!.Value, StockLevelReference.FromStockLevel(newStock));

        // Only the Id is needed, both for the stock filter and for At.
        var breakageLoss = new Location { Id = Location.BreakageLossId };
        var levels = await StockAsync(labels, track, warehouse, breakageLoss);
        // At sums every level matching the location and lot, so a lot with no level gives 0.
        decimal At(Location location, Lot lot) => levels.Where(l => l.Location.Id == location.Id && l.Lot?.Id == lot.Id).Sum(l => l.Quantity);
        // Traced: the old lot's 3 units leave track 2, leaving 0, and 1 unit of the new lot
        // arrives, giving 1.
        Assert.Equal((0m, 1m), (At(track, oldLot), At(track, newLot)));
        // All 3 old units are written off to the breakage-loss location.
        Assert.Equal(3m, At(breakageLoss, oldLot));
        // 10 in the warehouse minus the 1 unit moved to the track gives 9.
        Assert.Equal(9m, At(warehouse, newLot));
    }

    /// <summary>
    /// Posts a finished SI document with one line and one allocation that puts the quantity of the
    /// lot into the location. The 1/1 unit ratio keeps the quantity unchanged in the main unit.
    /// </summary>
    private Task StockInAsync(Series series, Product product, Lot lot, Location location, decimal quantity) =>
        Get<IDocumentService>().SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.SIId, DocumentStatusId = DocumentStatus.FinishedId, SeriesId = series.Id, Date = DateTime.Now,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, ProductId = product.Id, Quantity = quantity,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            ProductId = product.Id, LotId = lot.Id, Quantity = quantity, DestinationLocationId = location.Id,
                            UOMToMainNumerator = 1, UOMToMainDenominator = 1
                        }
                    ]
                }
            ]
        });

    /// <summary>
    /// IncludeVirtual is set so the grader's virtual track location is counted along with the real
    /// locations.
    /// </summary>
    private Task<List<StockLevel>> StockAsync(Product product, params Location[] locations) =>
        Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter
        {
            ProductIds = [product.Id!.Value],
            LocationIds = locations.Select(l => l.Id!.Value).ToList(),
            IncludeVirtual = true
        }, true, true);
}
