/*
 * Exercises the stock and master-data services through the program's registrations, using helpers
 * inherited from ServiceTest to add rows, make unique codes and resolve services. Most tests start
 * from StockInAAsync, whose finished SI document puts stock into warehouse A. They then save
 * documents of chosen types and statuses and read back quantity and available stock per location
 * through GetStockLevelsAsync. Other tests cover virtual locations for grader tracks, egg
 * producers built from laying houses, repositories that read without tracking, and SSCC numbering
 * for outgoing pallets. Every row gets fresh codes, so the tests can share the fixture's database.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Helpers;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;

namespace Backend.Tests;

[Collection(AppCollection.Name)]
public class DbServiceTests(AppFixture app) : ServiceTest(app)
{
    /// <summary>A product with 10 units (5 boxes of 2) of one lot and handling unit in a new warehouse A; B is empty.</summary>
    private async Task<(Product Product, Location A, Location B, Series Series, HandlingUnit HandlingUnit)> StockInAAsync()
    {
        var unit = await AddAsync(new UOM { Code = NewCode(), Name = "Unidade", CategoryId = Guid.NewGuid() });
        var product = await AddAsync(new Product { Code = NewCode(), Name = "Rolo de etiquetas", UOMId = unit.Id });
        var a = await AddAsync(new Location { Code = NewCode(), Name = "A", TypeId = LocationType.WarehouseId });
        var b = await AddAsync(new Location { Code = NewCode(), Name = "B", TypeId = LocationType.WarehouseId });
        var series = await AddAsync(new Series { Code = NewCode() });
        var lot = await AddAsync(new Lot { Code = NewCode(), ProductId = product.Id });
        var handlingUnit = await AddAsync(new HandlingUnit { HandlingUnitIdentifier = NewCode(), SeriesId = series.Id });
        // The document brings 5 at 2 units each (numerator 2, denominator 1) into A with no
        // origin. That is 5 × 2 = 10 units, the quantity the first test reads back.
        await Get<IDocumentService>().SaveDocumentAsync(Document(DocumentType.SIId, DocumentStatus.FinishedId, series, product, null, a, 5, 2, lot, handlingUnit));
        return (product, a, b, series, handlingUnit);
    }

    /// <summary>
    /// Builds one line with one allocation. The same handling unit is both origin and destination,
    /// so a move keeps the stock on its pallet. The allocation is converted to main units at
    /// unitsPerQuantity over 1; for example, 3 at 1 gives 3 units.
    /// </summary>
    private static Document Document(Guid typeId, Guid statusId, Series series, Product product, Location? origin, Location? destination,
        decimal quantity, long unitsPerQuantity, Lot? lot, HandlingUnit? handlingUnit) => new()
    {
        DocumentTypeId = typeId,
        DocumentStatusId = statusId,
        Series = series,
        Date = DateTime.Now,
        DocumentLines =
        [
            new DocumentLine
            {
                LineNumber = 1,
                Product = product,
                Quantity = quantity,
                DocumentLineAllocations =
                [
                    new DocumentLineAllocation
                    {
                        Product = product,
                        Lot = lot,
                        Quantity = quantity,
                        UOMToMainNumerator = unitsPerQuantity,
                        UOMToMainDenominator = 1,
                        OriginLocation = origin,
                        OriginHandlingUnit = handlingUnit,
                        DestinationLocation = destination,
                        DestinationHandlingUnit = handlingUnit
                    }
                ]
            }
        ]
    };

    /// <summary>
    /// Returns the product's stock levels at the given locations, virtual ones included.
    /// </summary>
    private Task<List<StockLevel>> StockAsync(Product product, params Location[] locations) =>
        Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter
        {
            ProductIds = [product.Id!.Value],
            LocationIds = locations.Select(l => l.Id!.Value).ToList(),
            IncludeVirtual = true
        }, true, true);

    /// <summary>
    /// Sums every level at the location, since several can share it. A location with no level gives
    /// (0, 0), which the theory expects for B when nothing arrives there.
    /// </summary>
    private static (decimal Quantity, decimal Available) At(List<StockLevel> levels, Location location) =>
        (levels.Where(l => l.Location.Id == location.Id).Sum(l => l.Quantity), levels.Where(l => l.Location.Id == location.Id).Sum(l => l.Available));

    [Fact]
    public async Task StockMovement_MovesTheStockLevelToTheDestination_AndRaisesTheDocumentEvent()
    {
        var (product, a, b, series, handlingUnit) = await StockInAAsync();
        // After the stock-in, A holds exactly one level, carrying the handling unit and the
        // product's name.
        var inA = Assert.Single(await StockAsync(product, a, b));
        Assert.Equal((10m, 10m), (inA.Quantity, inA.Available));
        Assert.Equal(handlingUnit.Id, inA.HandlingUnit!.Id);
        Assert.Equal(product.Name, inA.Name);

        var raised = new List<Guid>();
        // Records the ids of Document change events raised while the movement is saved. The
        // registration ends with the test.
        using var _ = Get<IEntityEventStore>().RegisterHandler<EntityChangedEvent<Document, Guid>>(e => raised.Add(e.EntityId));
        // The MS document draws 4 units from A's level into B. A keeps 10 − 4 = 6 and B gets 4
        // with the same lot and handling unit. The saved id is the only event raised.
        var ms = await Get<StockMovementHelperService>().CreateMSDocumentAsync(series, StockLevelReference.FromStockLevel(inA), 4, b.Id!.Value);
        var id = await Get<IDocumentService>().SaveDocumentAsync(ms);

        var levels = await StockAsync(product, a, b);
        Assert.Equal((6m, 6m), At(levels, a));
        Assert.Equal((4m, 4m), At(levels, b));
        var inB = Assert.Single(levels, l => l.Location.Id == b.Id);
        Assert.Equal((inA.Lot!.Id, inA.HandlingUnit.Id), (inB.Lot!.Id, inB.HandlingUnit!.Id));
        Assert.Equal([id], raised);
    }

    public static TheoryData<Guid, Guid, decimal, decimal, decimal> MovementsByStatus => new()
    {
        // type, status: stock in A (quantity, available) and in B after 3 units go from A to B
        { DocumentType.MSId, DocumentStatus.OpenId, 10, 10, 0 },
        { DocumentType.MSId, DocumentStatus.CanceledId, 10, 10, 0 },
        { DocumentType.GTId, DocumentStatus.InTransitId, 7, 7, 0 },
        { DocumentType.GTId, DocumentStatus.FinishedId, 7, 7, 3 },
        { DocumentType.ECId, DocumentStatus.OpenId, 10, 7, 0 }
    };

    /// <summary>
    /// Reading the table: a finished GT moves 3, leaving 7 in A and 3 in B. In transit, A drops to
    /// 7 while B still has none. An open EC leaves 10 in A but only 7 available, which is a
    /// reservation. An open or canceled MS changes nothing.
    /// </summary>
    [Theory]
    [MemberData(nameof(MovementsByStatus))]
    public async Task DocumentTypeAndStatus_SayWhetherItsAllocationsMoveOrReserveStock(Guid typeId, Guid statusId, decimal quantityInA, decimal availableInA, decimal quantityInB)
    {
        var (product, a, b, series, handlingUnit) = await StockInAAsync();
        // The movement takes the stock-in level's lot, so it draws from that same lot.
        var lot = (await StockAsync(product, a)).Single().Lot;

        await Get<IDocumentService>().SaveDocumentAsync(Document(typeId, statusId, series, product, a, b, 3, 1, lot, handlingUnit));

        var levels = await StockAsync(product, a, b);
        Assert.Equal((quantityInA, availableInA), At(levels, a));
        Assert.Equal(quantityInB, At(levels, b).Quantity);
    }

    [Fact]
    public async Task VirtualLocations_OnePerTrackOfTheGrader_MadeOnce_AndTheirStockShownOnlyWithVirtualOnes()
    {
        var grader = await AddAsync(new EggGrader { Code = NewCode(), Name = "Classificadora", NumTracks = 3 });
        var locations = Get<ILocationService>();

        // Expects one virtual location per track, numbered 1 to 3 and tied to the grader. A second
        // call must return the same ids, so the locations are made once and then reused.
        var tracks = await locations.GetVirtualForEggGraderAsync(grader.Id!.Value);
        Assert.Equal([1, 2, 3], tracks.Select(l => l.EggGraderTrackNum!.Value));
        Assert.All(tracks, l => Assert.True(l.IsVirtual && l.EggGraderId == grader.Id));
        Assert.Equal(tracks.Select(l => l.Id), (await locations.GetVirtualForEggGraderAsync(grader.Id!.Value)).Select(l => l.Id));

        var (product, a, _, series, _) = await StockInAAsync();
        // tracks[1] is track 2, and one unit moves there from A.
        var ms = await Get<StockMovementHelperService>().CreateMSDocumentAsync(series, StockLevelReference.FromStockLevel((await StockAsync(product, a)).Single()), 1, tracks[1].Id!.Value);
        await Get<IDocumentService>().SaveDocumentAsync(ms);

        var filter = new InventoryFilter { ProductIds = [product.Id!.Value], LocationIds = [tracks[1].Id!.Value] };
        // Naming the virtual location in LocationIds is not enough: its level shows only once
        // IncludeVirtual is set.
        Assert.Empty(await Get<IInventoryService>().GetStockLevelsAsync(filter, true, false));
        filter.IncludeVirtual = true;
        Assert.Equal(1m, Assert.Single(await Get<IInventoryService>().GetStockLevelsAsync(filter, true, false)).Quantity);
    }

    [Fact]
    public async Task EggProducers_ComeFromLayingHouseLocationsAndSupplierLayingHouses_WithoutInvalidCodes()
    {
        var building = await AddAsync(new Location { Code = NewCode(), Name = "Exploração", TypeId = LocationType.BuildingId });
        Location House(string eggProducerCode) =>
            new() { Code = NewCode(), Name = "Pavilhão", ParentId = building.Id, TypeId = LocationType.EggProductionSiteId, EggProducerCode = eggProducerCode };
        // 1PT… and 2ES… codes must appear, while 9PT… and the lowercase 2es… must not. The Single
        // assertions below fail if a rejected code comes back.
        var internalCode = "1PT" + NewCode();
        var house = await AddAsync(House(internalCode));
        var invalidHouse = await AddAsync(House("9PT" + NewCode()));
        var supplier = await AddAsync(new Supplier { Code = NewCode(), Name = "Fornecedor" });
        var externalCode = "2ES" + NewCode();
        await AddAsync(new SupplierLayingHouse { SupplierId = supplier.Id, EggProducerCode = externalCode });
        await AddAsync(new SupplierLayingHouse { SupplierId = supplier.Id, EggProducerCode = "2es" + NewCode() });

        var producers = await Get<IEggProducerService>().GetAllAsync(new EggProducerFilter { LocationIds = [house.Id!.Value, invalidHouse.Id!.Value] });

        // The assertions tie the code's leading digit to the production system code: 1 for the
        // internal producer and 2 for the external one. The external producer is returned even
        // though the filter names only locations.
        var internalProducer = Assert.Single(producers, p => p.EggProducerTypeCode == EggProducerTypeCode.Internal);
        Assert.Equal((internalCode, house.Id, 1), (internalProducer.Code, internalProducer.Location!.Id, internalProducer.EggProductionSystem.Code));
        var external = Assert.Single(producers, p => p.Supplier?.Id == supplier.Id);
        Assert.Equal((externalCode, EggProducerTypeCode.External, 2), (external.Code, external.EggProducerTypeCode, external.EggProductionSystem.Code));
    }

    [Fact]
    public async Task Repositories_ReadWithoutTracking_SoAnotherInstanceOfTheRowCanBeSaved_AndDeleteAnEquipmentWithItsConsumables()
    {
        var graders = Get<IEggGraderRepository>();
        var code = NewCode();
        var id = (await graders.AddAsync(new EggGrader { Code = code, Name = "Classificadora", NumTracks = 2 })).Id!.Value;
        var equipments = Get<IEggGraderEquipmentRepository>();
        var labeller = await equipments.AddAsync(new EggGraderEquipment { EggGraderId = id, Name = "Etiquetadora", EggGraderTrack = 1 });
        await Get<IEggGraderEquipmentConsumableRepository>().AddAsync(new EggGraderEquipmentConsumable { EggGraderEquipmentId = labeller.Id });

        // Two untracked reads of one row. byId is renamed and saved, then byCode, which still
        // holds the old name, is saved with 4 tracks. The second update writes its whole row, so
        // the grader ends with the old name and 4 tracks.
        var byCode = await graders.FindByAsync(x => x.Code, code);
        var byId = await graders.FindByIdAsync(id, ["EggGraderEquipments"]);
        byId!.Name = "Classificadora 1";
        await graders.UpdateAsync(byId);
        byCode!.NumTracks = 4;
        await graders.UpdateAsync(byCode);

        var saved = await graders.FindByIdAsync(id);
        Assert.Equal(("Classificadora", 4), (saved!.Name, saved.NumTracks));
        var equipment = Assert.Single(await equipments.GetByAsync(x => x.EggGraderId, id));
        // The equipment has a consumable, yet the delete succeeds and no equipment is left for the
        // grader.
        Assert.True(await equipments.DeleteAsync(equipment));
        Assert.Empty(await equipments.GetByAsync(x => x.EggGraderId, id));
    }

    [Fact]
    public async Task OutgoingPallet_GetsTheNextSsccOfTheCompanysPrefix_WithoutASeries()
    {
        // A random seven-digit prefix gives the test its own counter.
        var prefix = Random.Shared.Next(1000000, 9999999).ToString();
        // Only the operation type is set: an outgoing document with no series.
        var outgoing = new DocumentModel(new Document { DocumentType = new DocumentType { OperationTypeCode = OperationTypeCode.Outgoing } });
        var company = new Company { GS1Prefix = prefix };

        var first = await DocumentUtil.TryCreateHandlingUnitAsync(outgoing, company, Guid.NewGuid(), Get<ISequenceCounterService>(), Get<IHandlingUnitService>());
        var second = await DocumentUtil.TryCreateHandlingUnitAsync(outgoing, company, Guid.NewGuid(), Get<ISequenceCounterService>(), Get<IHandlingUnitService>());

        Assert.True(first.IsSuccess, first.Error);
        Assert.Null(first.Value!.SeriesId);
        // The SSCC is 0, then the prefix, then the counter padded to nine digits, then a check
        // digit, which makes 18 digits for counter 1. The next call takes counter 2.
        Assert.Equal($"0{prefix}000000001" + GtinUtil.CalculateCheckDigit($"0{prefix}000000001"), first.Value.HandlingUnitIdentifier);
        Assert.Equal(2, second.Value!.Counter);
    }
}
