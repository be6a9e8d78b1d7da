/*
 * Integration tests of the inventory, document and validation services that the client screens
 * use, run on the app shared through the collection fixture. Helpers create fresh locations,
 * products, series and lots with new codes, StockInAsync saves a finished SI document to put stock
 * on a new handling unit and lot, and Move builds a one-line, one-allocation document whose origin
 * and destination decide which way stock goes. Each test saves documents through IDocumentService
 * and reads the result back through IInventoryService or IDocumentService. Because the app is
 * shared, queries are narrowed to each test's own products, lots, handling units or ids.
 */
using Data.Entities.Enums;
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Helpers;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Backend.Tests;

/// <summary>The service jobs the client screens (transport, stock search, product search, stock map) rest on.</summary>
[Collection(AppCollection.Name)]
public class WpfServiceTests(AppFixture app) : ServiceTest(app)
{
    /// <summary>
    /// Every location is a warehouse; passing a parent id lets a test use one location as the
    /// building of another.
    /// </summary>
    private Task<Location> NewLocationAsync(Guid? parentId = null) =>
        AddAsync(new Location { Code = NewCode(), Name = "Armazém", TypeId = LocationType.WarehouseId, ParentId = parentId });

    /// <summary>
    /// Each product gets its own new UOM, so unit lookups in one test cannot pick up another test's
    /// products.
    /// </summary>
    private async Task<Product> NewProductAsync(Guid? productTypeId = null)
    {
        var unit = await AddAsync(new UOM { Code = NewCode(), Name = "Ovo", CategoryId = Guid.NewGuid() });
        return await AddAsync(new Product { Code = NewCode(), Name = "Ovo fresco", UOMId = unit.Id, ProductTypeId = productTypeId });
    }

    /// <summary>A finished stock entry (SI) of the quantity into the location, on a new handling unit and lot.</summary>
    private async Task<(HandlingUnit HandlingUnit, Lot Lot)> StockInAsync(Series series, Product product, Location location, decimal quantity,
        Lot? lot = null)
    {
        // A lot passed in by the caller is reused; otherwise a new lot is made for the product.
        lot ??= await AddAsync(new Lot { Code = NewCode(), ProductId = product.Id });
        var handlingUnit = await AddAsync(new HandlingUnit { HandlingUnitIdentifier = NewCode(), SeriesId = series.Id });
        // An SI document has no origin, only a destination, so the stock enters the location.
        await Get<IDocumentService>().SaveDocumentAsync(Move(DocumentType.SIId, DocumentStatus.FinishedId, series, product, null, location, quantity, lot, handlingUnit));
        return (handlingUnit, lot);
    }

    /// <summary>
    /// Origin and destination handling unit are the same unit, so a move between locations keeps
    /// the stock on that unit, and the 1/1 conversion means the quantity is already in the main
    /// unit.
    /// </summary>
    private static Document Move(Guid typeId, Guid statusId, Series series, Product product, Location? origin, Location? destination,
        decimal quantity, Lot lot, HandlingUnit handlingUnit) => new()
    {
        DocumentTypeId = typeId,
        DocumentStatusId = statusId,
        Series = series,
        Date = DateTime.Now,
        DocumentLines =
        [
            new DocumentLine
            {
                LineNumber = 1, Product = product, Quantity = quantity,
                DocumentLineAllocations =
                [
                    new DocumentLineAllocation
                    {
                        Product = product, Lot = lot, Quantity = quantity, UOMToMainNumerator = 1, UOMToMainDenominator = 1,
                        OriginLocation = origin, OriginHandlingUnit = handlingUnit, DestinationLocation = destination, DestinationHandlingUnit = handlingUnit
                    }
                ]
            }
        ]
    };

    [Fact]
    public async Task StockHistory_OfAHandlingUnit_ListsItsMovesOldestFirst_SoTheLocationItCameFromIsFound()
    {
        var series = await AddAsync(new Series { Code = NewCode() });
        var product = await NewProductAsync();
        var (a, b) = (await NewLocationAsync(), await NewLocationAsync());
        var (handlingUnit, lot) = await StockInAsync(series, product, a, 10);
        // The MS moves all 10 units from a to b on the same handling unit and lot.
        await Get<IDocumentService>().SaveDocumentAsync(Move(DocumentType.MSId, DocumentStatus.FinishedId, series, product, a, b, 10, lot, handlingUnit));

        var history = await Get<IInventoryService>().GetStockHistoryAsync(new InventoryFilter
        {
            HandlingUnitId = handlingUnit.Id, LotId = lot.Id, ProductIds = [product.Id!.Value]
        });

        // The SI gives one In at a, and the MS gives an Out at a and an In at b, listed oldest
        // first.
        Assert.Equal([(a.Id, StockMovementDirection.In), (a.Id, StockMovementDirection.Out), (b.Id, StockMovementDirection.In)],
            history.Select(m => (m.LocationId, m.Direction)));
        Assert.All(history, m => Assert.Equal(10m, m.Quantity));
        // Taking the last Out away from the unit's current location b finds where it came from,
        // here a.
        Assert.Equal(a.Id, history.Last(m => m.LocationId != b.Id && m.Direction == StockMovementDirection.Out).Location.Id);
    }

    [Fact]
    public async Task HandlingUnitsInLocation_AreThoseWithStockAvailableThere_OfTheProductType()
    {
        var series = await AddAsync(new Series { Code = NewCode() });
        var (eggs, labels) = (await NewProductAsync(ProductType.RawEggId), await NewProductAsync());
        var (a, b) = (await NewLocationAsync(), await NewLocationAsync());
        var (staying, _) = await StockInAsync(series, eggs, a, 360);
        var (leaving, leavingLot) = await StockInAsync(series, eggs, a, 360);
        // The labels product has no product type, so its unit in a must be left out by the RawEgg
        // filter.
        await StockInAsync(series, labels, a, 5);
        // All 360 of the leaving unit go to b, so nothing of it stays available in a.
        await Get<IDocumentService>().SaveDocumentAsync(Move(DocumentType.MSId, DocumentStatus.FinishedId, series, eggs, a, b, 360, leavingLot, leaving));

        var handlingUnits = await Get<IInventoryService>().GetHandlingUnitsInLocationAsync(a.Id!.Value, ProductType.RawEggId);

        Assert.Equal(staying.Id, Assert.Single(handlingUnits).Id);
        // A null product type applies no type filter, and b holds only the leaving unit.
        Assert.Equal(leaving.Id, Assert.Single(await Get<IInventoryService>().GetHandlingUnitsInLocationAsync(b.Id!.Value, null)).Id);
    }

    [Fact]
    public async Task CurrentStockForProducts_AddsUpEachProductsStockOutsideVirtualLocations()
    {
        var series = await AddAsync(new Series { Code = NewCode() });
        var (eggs, labels) = (await NewProductAsync(), await NewProductAsync());
        var (a, b) = (await NewLocationAsync(), await NewLocationAsync());
        // The track is marked virtual, so its 100 eggs must not count towards current stock.
        var track = await AddAsync(new Location { Code = NewCode(), Name = "Pista", TypeId = LocationType.WarehouseId, IsVirtual = true });
        await StockInAsync(series, eggs, a, 30);
        await StockInAsync(series, eggs, b, 12);
        await StockInAsync(series, eggs, track, 100);
        await StockInAsync(series, labels, a, 5);

        var stock = await Get<IInventoryService>().GetCurrentStockForProductsAsync(new InventoryFilter { ProductIds = [eggs.Id!.Value, labels.Id!.Value] });

        // Eggs add up to 30 in a plus 12 in b, which is 42, and labels to 5; the 100 on the
        // virtual track are left out.
        Assert.Equal(new Dictionary<Guid, decimal> { [eggs.Id!.Value] = 42, [labels.Id!.Value] = 5 }, stock);
    }

    public static TheoryData<string, bool> StockFilters => new()
    {
        // filter member set, whether the stock of lot 1 (producer 1PT1, laid today, no defect, handling unit, in A of
        // building 1) is kept; lot 2's stock (producer 2PT2, laid 3 days ago, defect, no handling unit, in B of building 2) is the other way
        { "BuildingId", true },
        { "ExcludedLocationIds", false },
        { "HasDefect", true },
        { "MinLayingDate", true },
        { "EggProducerCode", true },
        { "HasHandlingUnit", true }
    };

    [Theory]
    [MemberData(nameof(StockFilters))]
    public async Task StockLevels_KeepOnlyWhatTheFilterAsksFor(string member, bool keepsLot1)
    {
        var series = await AddAsync(new Series { Code = NewCode() });
        var product = await NewProductAsync();
        // The cracked defect on this product is what the HasDefect filter tells apart from the
        // plain product.
        var defective = await AddAsync(new Product { Code = NewCode(), Name = "Ovo partido", UOMId = product.UOMId, EggDefectId = EggDefect.CrackedId });
        var (building1, building2) = (await NewLocationAsync(), await NewLocationAsync());
        // A sits in building 1 and b in building 2, so BuildingId selects by the parent location.
        var (a, b) = (await NewLocationAsync(building1.Id), await NewLocationAsync(building2.Id));
        var lot1 = await AddAsync(new Lot { Code = NewCode(), ProductId = product.Id, EggProducerCode = "1PT1", LayDate = DateTime.Today });
        var lot2 = await AddAsync(new Lot { Code = NewCode(), ProductId = defective.Id, EggProducerCode = "2PT2", LayDate = DateTime.Today.AddDays(-3) });
        await StockInAsync(series, product, a, 1, lot1);
        // The handling unit is passed as null, so lot 2's stock has no handling unit and
        // HasHandlingUnit can tell the two apart.
        var noHandlingUnit = Move(DocumentType.SIId, DocumentStatus.FinishedId, series, defective, null, b, 2, lot2, null!);
        await Get<IDocumentService>().SaveDocumentAsync(noHandlingUnit);

        var filter = new InventoryFilter { ProductIds = [product.Id!.Value, defective.Id!.Value] };
        // Exactly one filter member is set through reflection; the default arm gives true, which
        // is the value for HasHandlingUnit. MinLayingDate of yesterday keeps lot 1, laid today,
        // and drops lot 2, laid three days ago.
        typeof(InventoryFilter).GetProperty(member)!.SetValue(filter, member switch
        {
            "BuildingId" => building1.Id,
            "ExcludedLocationIds" => new List<Guid> { a.Id!.Value },
            "HasDefect" => false,
            "MinLayingDate" => DateTime.Today.AddDays(-1),
            "EggProducerCode" => "1PT1",
            _ => true
        });
        var levels = await Get<IInventoryService>().GetStockLevelsAsync(filter, true, false);

        // Exactly one stock level must remain, and it belongs to the lot the row expects.
        Assert.Equal(keepsLot1 ? lot1.Id : lot2.Id, Assert.Single(levels).Lot!.Id);
    }

    [Fact]
    public async Task OutstandingOrderDemand_IsWhatConfirmedOrdersPromisedFromTheDateStillAskFor_AfterFinishedDeliveries()
    {
        var series = await AddAsync(new Series { Code = NewCode() });
        var product = await NewProductAsync();
        var customer = await AddAsync(new Customer { Code = NewCode(), Name = "Cliente" });
        // Each order has the test's customer, a promised date and one line, which may point at an
        // origin line so a delivery can count against an order.
        Document Order(Guid typeId, Guid statusId, DateTime promised, decimal quantity, Guid? originLineId = null) => new()
        {
            DocumentTypeId = typeId, DocumentStatusId = statusId, Series = series, Customer = customer, Date = DateTime.Now, PromisedDeliveryDate = promised,
            DocumentLines = [new DocumentLine { LineNumber = 1, Product = product, UOMId = product.UOMId, Quantity = quantity, OriginDocumentLineId = originLineId }]
        };
        var documents = Get<IDocumentService>();
        // The confirmed order promised two days from now asks for 10.
        var order = Order(DocumentType.ECId, DocumentStatus.ConfirmedId, DateTime.Today.AddDays(2), 10);
        await documents.SaveDocumentAsync(order);
        // This finished delivery of 4 counts against the order; it needs the order's line to have
        // an Id, which the save above gives it.
        await documents.SaveDocumentAsync(Order(DocumentType.EXId, DocumentStatus.FinishedId, DateTime.Today, 4, order.DocumentLines[0].Id));
        // A draft delivery of 5 does not count, so it must not lower the demand.
        await documents.SaveDocumentAsync(Order(DocumentType.EXId, DocumentStatus.DraftId, DateTime.Today, 5, order.DocumentLines[0].Id));
        // A draft order of 7 adds no demand.
        await documents.SaveDocumentAsync(Order(DocumentType.ECId, DocumentStatus.DraftId, DateTime.Today.AddDays(2), 7));
        // A confirmed order promised yesterday, before the date asked for, adds no demand.
        await documents.SaveDocumentAsync(Order(DocumentType.ECId, DocumentStatus.ConfirmedId, DateTime.Today.AddDays(-1), 8));

        // Only this test's product is kept, since orders from other tests sit in the same data.
        var demand = (await documents.GetOutstandingOrderDemandAsync(DateTime.Today)).Where(e => e!.Product!.Id == product.Id).ToList();

        var entry = Assert.Single(demand)!;
        // The outstanding demand is 10 less the finished 4, so 6, reported with the product's UOM,
        // the customer and the promised date.
        Assert.Equal((6m, product.UOMId, customer.Id, DateTime.Today.AddDays(2)), (entry.TotalQuantity, entry.Uom!.Id, entry.Customer!.Id, entry.PromisedDeliveryDate));
    }

    [Fact]
    public async Task TransportDocument_AsTheTransportScreenBuildsIt_IsValid_TakesTheHandlingUnitOutOfTheOrigin_AndTellsTheScreensDocumentsChanged()
    {
        var series = await AddAsync(new Series { Code = NewCode() });
        var eggs = await NewProductAsync(ProductType.RawEggId);
        var (origin, destination) = (await NewLocationAsync(), await NewLocationAsync());
        var (handlingUnit, _) = await StockInAsync(series, eggs, origin, 360);
        var inventory = Get<IInventoryService>();
        // Before the transport the handling unit must be listed in the origin.
        Assert.Equal(handlingUnit.Id, Assert.Single(await inventory.GetHandlingUnitsInLocationAsync(origin.Id!.Value, ProductType.RawEggId)).Id);

        // Type and status are looked up by code and set as entities, not ids, as the transport
        // screen does.
        var gt = (await Get<IDocumentTypeService>().GetAllAsync()).First(d => d.Code == "GT");
        var inTransit = (await Get<IDocumentStatusService>().GetAllAsync()).First(s => s.Code == "in_transit");
        // Of the unit's stock levels, exactly one has stock available, and the line and allocation
        // are built from it.
        var level = Assert.Single(await inventory.GetStockLevelsAsync(new InventoryFilter { HandlingUnitId = handlingUnit.Id }, true, true), l => l.Available > 0);
        var document = new Document
        {
            Series = series, DocumentType = gt, DocumentStatus = inTransit, Date = DateTime.Now, DispatchDate = DateTime.Now,
            OriginLocation = origin, DestinationLocation = destination,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, Product = level.Product, UOM = level.UOM, UOMToMainNumerator = 1, UOMToMainDenominator = 1, Quantity = level.Quantity,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            OriginLocation = origin, DestinationLocation = destination, Product = level.Product, Quantity = level.Quantity, Lot = level.Lot,
                            OriginHandlingUnit = level.HandlingUnit, DestinationHandlingUnit = level.HandlingUnit, UOM = level.UOM,
                            UOMToMainNumerator = 1, UOMToMainDenominator = 1
                        }
                    ]
                }
            ]
        };

        // The document must pass validation before it is saved.
        Assert.True(new DocumentValidator().Validate(document).IsValid);
        var documentsChanged = 0;
        // The handler counts document change events and is removed when the test ends.
        using var _ = Get<IEntityEventStore>().RegisterHandler<EntitiesChangedEvent<Document, Guid>>(_ => documentsChanged++);
        var id = await Get<IDocumentService>().SaveDocumentAsync(document);

        // One save must raise exactly one document change event.
        Assert.Equal(1, documentsChanged);

        // Once the in-transit transport is saved, the unit is no longer listed in the origin.
        Assert.Empty(await inventory.GetHandlingUnitsInLocationAsync(origin.Id!.Value, ProductType.RawEggId));
        // The saved transport is found by its id among GT documents and keeps its status and both
        // locations.
        var saved = Assert.Single(await Get<IDocumentService>().GetAllAsync(new DocumentFilter { DocumentTypeId = gt.Id }), d => d.Id == id);
        Assert.Equal((inTransit.Id, origin.Id, destination.Id), (saved.DocumentStatusId, saved.OriginLocationId, saved.DestinationLocationId));
        // The unit can still be found by its label code after leaving the origin.
        Assert.Equal(handlingUnit.Id, (await Get<IHandlingUnitService>().FindByLabelCodeAsync(handlingUnit.HandlingUnitIdentifier))!.Id);
    }

    /// <summary>
    /// Each row breaks one part of an otherwise valid document and gives the exact message the
    /// validator must return.
    /// </summary>
    public static TheoryData<string, string> InvalidDocuments => new()
    {
        { "type", "Tipo de documento vazio ou inválido" },
        { "lines", "Documento sem linhas" },
        { "product", "Linha 1: produto vazio ou inválido" },
        { "quantity", "Linha 1: quantidade inválida" },
        { "allocations", "Linha 1: a quantidade alocada difere da quantidade da linha" }
    };

    [Theory]
    [MemberData(nameof(InvalidDocuments))]
    public void DocumentValidator_SaysWhatIsMissingOrWrong(string fault, string reason)
    {
        var product = new Product { Id = Guid.NewGuid() };
        // With quantity 0 the allocation of 3 also differs from the line, yet the expected message
        // is the quantity one, so that check has to be reported first.
        var line = new DocumentLine
        {
            LineNumber = 1, Product = fault == "product" ? null : product, Quantity = fault == "quantity" ? 0 : 3,
            DocumentLineAllocations = [new DocumentLineAllocation { Product = product, Quantity = fault == "allocations" ? 2 : 3 }]
        };
        var document = new Document
        {
            DocumentTypeId = fault == "type" ? null : DocumentType.GTId, DocumentStatusId = DocumentStatus.InTransitId, SeriesId = Guid.NewGuid(),
            DocumentLines = fault == "lines" ? [] : [line]
        };

        // The whole result is compared, so both the invalid flag and the exact message text must
        // match.
        Assert.Equal(new ValidationResult(false, reason), new DocumentValidator().Validate(document));
    }
}
