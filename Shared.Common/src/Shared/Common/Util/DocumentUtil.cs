/*
 * Holds the navigation-path lists that document queries eager-load, plus three helpers built on
 * the document, sequence-counter and handling-unit services. The include arrays are dotted path
 * strings passed to service calls such as IDocumentService.GetAllAsync. They range from a
 * header-only list up to full line and allocation trees. AdjustTime normalises a chosen date
 * against the current clock. GetUnsentCustomerOrders loads confirmed orders and finished
 * deliveries, nets delivered quantities off the order lines in memory and keeps one order per
 * customer that still has quantity left. TryCreateHandlingUnitAsync allocates a counter, builds an
 * identifier from it, saves the unit and reloads it, and reports problems through a Result instead
 * of throwing.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Util;

namespace Shared.Util
{
    /// <summary>
    /// Every member is static, and the include lists are expression-bodied with collection
    /// expressions, so each read builds a fresh array; a caller that edits the array it received
    /// changes nothing for other callers.
    /// </summary>
    public static class DocumentUtil
    {
        /// <summary>
        /// Loads lines and their allocations with lot and both handling units, but no product, UOM
        /// or header references, so those navigations are not loaded by this list.
        /// </summary>
        public static string[] QRCodeIncludes => ["DocumentLines", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.Lot", "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit"];
        /// <summary>
        /// Header references only, with no DocumentLines at all; since no line rows are joined,
        /// this is the lightest list here.
        /// </summary>
        public static string[] PdaListIncludes => ["DocumentStatus", "DocumentType", "OriginLocation", "DestinationLocation", "Customer", "Supplier"];
        /// <summary>
        /// The widest list. It loads header references including carrier, driver, vehicle and
        /// series, customer addresses with country, and supplier with product types and laying
        /// houses. For both lines and allocations it loads the full product graph (UOMs, purchase
        /// and sales defaults, egg grade, production system, size mappings, type, tracking) plus
        /// handling units with their PackSpec. Each deeper path sits beside its parents, e.g.
        /// "DocumentLines.Product.ProductUoms" next to "DocumentLines.Product.ProductUoms.UOM".
        /// </summary>
        public static string[] DocumentIncludes => ["Carrier", "Customer", "Customer.CustomerAddresses", "Customer.CustomerAddresses.Country",
                "DeliveryCustomerAddress", "DestinationLocation", "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.DefaultPurchaseUOM",
                "DocumentLines.Product.DefaultSalesUOM", "DocumentLines.Product.EggGrade", "DocumentLines.Product.EggProductionSystem",
                "DocumentLines.Product.ProductEggSizeMappings", "DocumentLines.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.ProductType", "DocumentLines.Product.ProductUoms",
                "DocumentLines.Product.ProductUoms.UOM", "DocumentLines.Product.StockTrackingType",
                "DocumentLines.Product.UOM", "DocumentLines.ProductPackaging", "DocumentLines.UOM",
                "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
                "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec", "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
                "DocumentLines.DocumentLineAllocations.OriginLocation", "DocumentLines.DocumentLineAllocations.Product",
                "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM", "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM",
                "DocumentLines.DocumentLineAllocations.Product.EggGrade", "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem",
                "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.DocumentLineAllocations.Product.ProductType",
                "DocumentLines.DocumentLineAllocations.Product.ProductUoms", "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
                "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
                "DocumentLines.DocumentLineAllocations.Product.UOM", "DocumentLines.DocumentLineAllocations.ProductPackaging",
                "DocumentLines.DocumentLineAllocations.UOM", "DocumentStatus", "DocumentType", "Driver", "OriginLocation", "Series", "Supplier",
                 "Supplier.SupplierProductTypes", "Supplier.SupplierLayingHouses", "Vehicle"];
        /// <summary>
        /// Has no allocations, locations or supplier: customer with addresses, and lines with
        /// product, packaging and UOMs. It carries the same type code as DocumentType.ECId used
        /// below, though GetUnsentCustomerOrders builds its own shorter list instead.
        /// </summary>
        public static string[] DocumentECIncludes => ["Customer", "Customer.CustomerAddresses", "Customer.CustomerAddresses.Country",
                "DeliveryCustomerAddress", "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.ProductType",
                "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.UOM", "DocumentLines.Product.ProductUoms",
                "DocumentLines.Product.ProductUoms.UOM","DocumentLines.Product.UOM", "DocumentLines.UOM", "DocumentLines.ProductPackaging",
                "DocumentStatus", "DocumentType", "Series"];
        /// <summary>
        /// Has no customer, locations or allocations: lines with product type and UOMs, plus
        /// supplier with its product types.
        /// </summary>
        public static string[] DocumentRFIncludes => ["DocumentLines", "DocumentLines.Product", "DocumentLines.Product.ProductType",
            "DocumentLines.Product.ProductUoms", "DocumentLines.Product.ProductUoms.UOM",
                "DocumentLines.Product.UOM", "DocumentLines.UOM", "DocumentStatus", "DocumentType", "Series", "Supplier",
                "Supplier.SupplierProductTypes"];
        /// <summary>
        /// Covers customer, carrier, origin location, lines and allocations. It lacks the driver,
        /// vehicle, supplier, destination location, egg attributes and handling-unit PackSpec that
        /// DocumentIncludes loads.
        /// </summary>
        public static string[] DocumentEXIncludes => ["Carrier", "Customer", "Customer.CustomerAddresses", "Customer.CustomerAddresses.Country",
                "DeliveryCustomerAddress", "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.ProductType",
                "DocumentLines.Product.StockTrackingType", "DocumentLines.Product.ProductUoms", "DocumentLines.Product.ProductUoms.UOM",
                "DocumentLines.Product.UOM", "DocumentLines.ProductPackaging",
                "DocumentLines.UOM", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
                "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.OriginLocation",
                "DocumentLines.DocumentLineAllocations.Product", "DocumentLines.DocumentLineAllocations.Product.ProductType", "DocumentLines.DocumentLineAllocations.Product.ProductUoms",
                "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
                "DocumentLines.DocumentLineAllocations.Product.UOM", "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
                "DocumentLines.DocumentLineAllocations.ProductPackaging", "DocumentLines.DocumentLineAllocations.UOM", "DocumentStatus", "DocumentType",
                "OriginLocation", "Series"];

        /// <summary>
        /// Beside lines and allocations it loads several more navigations: the document's own BOM
        /// with lines, the header Product with its BOMs, packaging and production system, the egg
        /// grader, the production lot with trade lot, and production batches. Allocations here also
        /// bring the lot's production system, type, product and series, and the allocation's
        /// production batch.
        /// </summary>
        public static string[] DocumentOPIncludes => ["DestinationLocation", "DocumentType", "DocumentStatus", "BOM", "BOM.Lines", "DocumentLines", "DocumentLines.DocumentLineAllocations",
                "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit", "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.Lot.EggProductionSystem", "DocumentLines.DocumentLineAllocations.Lot.LotType",
                "DocumentLines.DocumentLineAllocations.Lot.Product", "DocumentLines.DocumentLineAllocations.Lot.Series",
                "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.OriginLocation",
                "DocumentLines.DocumentLineAllocations.Product", "DocumentLines.DocumentLineAllocations.Product.ProductType", "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
                "DocumentLines.DocumentLineAllocations.ProductionBatch",  "DocumentLines.DocumentLineAllocations.UOM", "DocumentLines.Product",
                 "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.ProductType", "DocumentLines.Product.StockTrackingType",
                "DocumentLines.Product.ProductUoms", "DocumentLines.Product.ProductUoms.UOM", "DocumentLines.Product.UOM", "DocumentLines.ProductPackaging",
                "DocumentLines.UOM", "EggGrader", "ProductionLot", "ProductionLot.TradeLot", "OriginLocation", "Product", "Product.BOMs",
                "Product.EggProductionSystem", "Product.ProductPackagings", "Product.ProductType", "Product.StockTrackingType", "DocumentProductionBatches.ProductionBatch", "ProductPackaging", "Series"];

        /// <summary>
        /// Close to DocumentOPIncludes, but adds the document's ProductionBatch with its packing
        /// centre location, a BOM per line, and egg sizes on allocations, lot products and line
        /// products. It drops the header Product navigation.
        /// </summary>
        public static string[] DocumentLPIncludes => ["DestinationLocation", "ProductionBatch", "ProductionBatch.PackingCenterLocation", "DocumentType", "DocumentStatus", "BOM", "BOM.Lines", "DocumentLines", "DocumentLines.BOM", "DocumentLines.BOM.Lines", "DocumentLines.DocumentLineAllocations",
                "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit", "DocumentLines.DocumentLineAllocations.EggSize", "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.Lot.EggProductionSystem", "DocumentLines.DocumentLineAllocations.Lot.LotType",
                "DocumentLines.DocumentLineAllocations.Lot.Product", "DocumentLines.DocumentLineAllocations.Lot.Product.EggSize", "DocumentLines.DocumentLineAllocations.Lot.Product.ProductEggSizeMappings", "DocumentLines.DocumentLineAllocations.Lot.Product.ProductEggSizeMappings.EggSize", "DocumentLines.DocumentLineAllocations.Lot.Series",
                "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.OriginLocation",
                "DocumentLines.DocumentLineAllocations.Product", "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM", "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM", "DocumentLines.DocumentLineAllocations.Product.EggGrade", "DocumentLines.DocumentLineAllocations.Product.EggSize",
                "DocumentLines.DocumentLineAllocations.Product.ProductType", "DocumentLines.DocumentLineAllocations.Product.ProductUoms", "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
                "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize", "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
                "DocumentLines.DocumentLineAllocations.Product.UOM", "DocumentLines.DocumentLineAllocations.ProductionBatch", "DocumentLines.DocumentLineAllocations.ProductPackaging",
                "DocumentLines.DocumentLineAllocations.UOM", "DocumentLines.Product", "DocumentLines.Product.DefaultPurchaseUOM", "DocumentLines.Product.DefaultSalesUOM",
                "DocumentLines.Product.EggGrade", "DocumentLines.Product.EggSize", "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.ProductType", "DocumentLines.Product.StockTrackingType",
                "DocumentLines.Product.ProductUoms", "DocumentLines.Product.ProductUoms.UOM", "DocumentLines.Product.UOM", "DocumentLines.ProductPackaging",
                "DocumentLines.UOM", "EggGrader", "ProductionLot", "ProductionLot.TradeLot", "OriginLocation", "DocumentProductionBatches.ProductionBatch", "ProductPackaging", "Series"];

        /// <summary>
        /// Same line and allocation tree as DocumentMSIncludes, plus supplier with product types
        /// and laying houses; there is no customer, carrier or driver.
        /// </summary>
        public static string[] DocumentRMIncludes => ["DestinationLocation",
                "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.DefaultPurchaseUOM", "DocumentLines.Product.DefaultSalesUOM", "DocumentLines.Product.EggGrade", "DocumentLines.Product.EggProductionSystem", "DocumentLines.Product.ProductEggSizeMappings",
                "DocumentLines.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.StockTrackingType", "DocumentLines.Product.ProductType", "DocumentLines.Product.ProductUoms",
                "DocumentLines.Product.ProductUoms.UOM", "DocumentLines.Product.UOM", "DocumentLines.ProductPackaging",
                "DocumentLines.UOM", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
                "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec", "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
                "DocumentLines.DocumentLineAllocations.OriginLocation", "DocumentLines.DocumentLineAllocations.Product",
                "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM", "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM", "DocumentLines.DocumentLineAllocations.Product.EggGrade",
                "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.DocumentLineAllocations.Product.ProductType",
                "DocumentLines.DocumentLineAllocations.Product.ProductUoms", "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
                "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
                "DocumentLines.DocumentLineAllocations.Product.UOM", "DocumentLines.DocumentLineAllocations.ProductPackaging",
                "DocumentLines.DocumentLineAllocations.UOM", "DocumentStatus", "DocumentType", "OriginLocation", "Series", "Supplier",
                 "Supplier.SupplierProductTypes", "Supplier.SupplierLayingHouses"];

        /// <summary>
        /// Locations, lines and allocations with the full product graph and handling units with
        /// PackSpec, but no customer or supplier references.
        /// </summary>
        public static string[] DocumentMSIncludes => ["DestinationLocation",
                "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.DefaultPurchaseUOM", "DocumentLines.Product.DefaultSalesUOM", "DocumentLines.Product.EggGrade", "DocumentLines.Product.EggProductionSystem", "DocumentLines.Product.ProductEggSizeMappings",
                "DocumentLines.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.StockTrackingType", "DocumentLines.Product.ProductType", "DocumentLines.Product.ProductUoms",
                "DocumentLines.Product.ProductUoms.UOM", "DocumentLines.Product.UOM", "DocumentLines.ProductPackaging",
                "DocumentLines.UOM", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
                "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec", "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
                "DocumentLines.DocumentLineAllocations.OriginLocation", "DocumentLines.DocumentLineAllocations.Product",
                "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM", "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM", "DocumentLines.DocumentLineAllocations.Product.EggGrade",
                "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.DocumentLineAllocations.Product.ProductType",
                "DocumentLines.DocumentLineAllocations.Product.ProductUoms", "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
                "DocumentLines.DocumentLineAllocations.Product.StockTrackingType",
                "DocumentLines.DocumentLineAllocations.Product.UOM", "DocumentLines.DocumentLineAllocations.ProductPackaging",
                "DocumentLines.DocumentLineAllocations.UOM", "DocumentStatus", "DocumentType", "OriginLocation", "Series"];

        /// <summary>
        /// Same as DocumentMSIncludes except that allocations do not load ProductPackaging.
        /// </summary>
        public static string[] DocumentGRIncludes => ["DestinationLocation",
                "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.DefaultPurchaseUOM", "DocumentLines.Product.DefaultSalesUOM", "DocumentLines.Product.EggGrade", "DocumentLines.Product.EggProductionSystem", "DocumentLines.Product.ProductEggSizeMappings",
                "DocumentLines.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.ProductType", "DocumentLines.Product.ProductUoms", "DocumentLines.Product.ProductUoms.UOM",
                "DocumentLines.Product.StockTrackingType", "DocumentLines.Product.UOM", "DocumentLines.ProductPackaging",
                "DocumentLines.UOM", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
                "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec", "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
                "DocumentLines.DocumentLineAllocations.OriginLocation", "DocumentLines.DocumentLineAllocations.Product",
                "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM", "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM", "DocumentLines.DocumentLineAllocations.Product.EggGrade",
                "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.DocumentLineAllocations.Product.ProductType",
                "DocumentLines.DocumentLineAllocations.Product.ProductUoms", "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM",
                "DocumentLines.DocumentLineAllocations.Product.StockTrackingType", "DocumentLines.DocumentLineAllocations.Product.UOM",
                "DocumentLines.DocumentLineAllocations.UOM", "DocumentStatus", "DocumentType", "OriginLocation", "Series"];
        /// <summary>
        /// Same tree as DocumentMSIncludes plus driver, vehicle and the document's
        /// PackagingMaterialAllocations. Those allocations come with locations, handling units,
        /// lot, UOM and the product's type and tracking type.
        /// </summary>
        public static string[] DocumentGTIncludes => ["DestinationLocation",
                "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.DefaultPurchaseUOM", "DocumentLines.Product.DefaultSalesUOM", "DocumentLines.Product.EggGrade", "DocumentLines.Product.EggProductionSystem", "DocumentLines.Product.ProductEggSizeMappings",
                "DocumentLines.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.Product.ProductPackagings", "DocumentLines.Product.StockTrackingType", "DocumentLines.Product.ProductType", "DocumentLines.Product.ProductUoms",
                "DocumentLines.Product.ProductUoms.UOM", "DocumentLines.Product.UOM", "DocumentLines.ProductPackaging",
                "DocumentLines.UOM", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
                "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit.PackSpec", "DocumentLines.DocumentLineAllocations.Lot",
                "DocumentLines.DocumentLineAllocations.OriginHandlingUnit", "DocumentLines.DocumentLineAllocations.OriginHandlingUnit.PackSpec",
                "DocumentLines.DocumentLineAllocations.OriginLocation", "DocumentLines.DocumentLineAllocations.Product",
                "DocumentLines.DocumentLineAllocations.Product.DefaultPurchaseUOM", "DocumentLines.DocumentLineAllocations.Product.DefaultSalesUOM", "DocumentLines.DocumentLineAllocations.Product.EggGrade",
                "DocumentLines.DocumentLineAllocations.Product.EggProductionSystem", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings", "DocumentLines.DocumentLineAllocations.Product.ProductEggSizeMappings.EggSize",
                "DocumentLines.DocumentLineAllocations.Product.ProductType",
                "DocumentLines.DocumentLineAllocations.Product.ProductUoms", "DocumentLines.DocumentLineAllocations.Product.ProductUoms.UOM", "DocumentLines.DocumentLineAllocations.Product.StockTrackingType", "DocumentLines.DocumentLineAllocations.Product.UOM",
                "DocumentLines.DocumentLineAllocations.ProductPackaging", "DocumentLines.DocumentLineAllocations.UOM", "DocumentStatus", "DocumentType", "Driver", "OriginLocation",
                "PackagingMaterialAllocations", "PackagingMaterialAllocations.DestinationLocation", "PackagingMaterialAllocations.DestinationHandlingUnit",
                "PackagingMaterialAllocations.Lot", "PackagingMaterialAllocations.OriginLocation", "PackagingMaterialAllocations.OriginHandlingUnit",
                "PackagingMaterialAllocations.Product.ProductType", "PackagingMaterialAllocations.Product.StockTrackingType", "PackagingMaterialAllocations.UOM", "Series", "Vehicle"];

        /// <summary>
        /// Maps a date onto a moment. Today becomes the current time, an earlier day becomes
        /// whatever EndOfDay returns for it, and a later day is cut to its midnight. With today as
        /// the 10th: 10th 08:00 gives the current time, 9th 14:00 gives EndOfDay of the 9th, and
        /// 11th 15:00 gives 11th 00:00. Only the date part is compared, so the input's time of day
        /// matters only for what EndOfDay receives.
        /// </summary>
        public static DateTime AdjustTime(DateTime dateTime)
        {
            // DateTime.Today and DateTime.Now both read the local clock; the input's Kind is not
            // consulted in the comparison.
            if (dateTime.Date == DateTime.Today)
                return DateTime.Now;
            if (dateTime.Date < DateTime.Today)
                return dateTime.EndOfDay();
            // Reached only for dates after today; .Date keeps the input's Kind and zeroes its
            // time.
            return dateTime.Date;
        }

        /// <summary>
        /// Returns one confirmed order per customer that still has undelivered quantity on at least
        /// one line. When eggProductionSystemId is given, only lines whose product belongs to it
        /// are counted. Delivered quantity comes from finished deliveries whose lines point back
        /// through OriginDocumentLineId. The quantities on the returned documents' lines are the
        /// netted in-memory values, not the loaded ones.
        /// </summary>
        public static async Task<List<Document>> GetUnsentCustomerOrders(IDocumentService documentService,
                DateTime minPromisedDeliveryDate, Guid? eggProductionSystemId = null)
        {
            // One include list serves both queries. Product is needed for the
            // EggProductionSystemId test on order lines; delivery lines are only read for
            // OriginDocumentLineId and Quantity.
            var includes = new[] { "Customer", "DocumentLines", "DocumentLines.Product", "DocumentLines.Product.ProductType", "DocumentLines.UOM" };
            // Orders are documents of type EC in Confirmed status, with MinPromisedDeliveryDate
            // handed to the service's filter.
            var documentFilter = new DocumentFilter
            {
                DocumentTypeId = DocumentType.ECId,
                DocumentStatusIds = new List<Guid> { DocumentStatus.ConfirmedId },
                MinPromisedDeliveryDate = minPromisedDeliveryDate
            };
            var orders = await documentService.GetAllAsync(documentFilter, includes);

            // Deliveries are documents of type EX in Finished status; no date is set on this
            // filter.
            var deliveriesDocumentFilter = new DocumentFilter
            {
                DocumentTypeId = DocumentType.EXId,
                DocumentStatusIds = new List<Guid> { DocumentStatus.FinishedId }
            };
            var deliveries = await documentService.GetAllAsync(deliveriesDocumentFilter, includes);

            // Flattens orders into document-and-line pairs so each line keeps its parent after
            // filtering. With no eggProductionSystemId every line passes; otherwise only lines
            // whose product's EggProductionSystemId equals it. The query is deferred and is run
            // again by the id list, the loop and the final filter. The loop's subtraction reaches
            // the later filter because it changes the Line entities, not the anonymous wrappers.
            var orderLines = orders.SelectMany(d => d.DocumentLines.Select(l => new { Document = d, Line = l }))
                                    .Where(x => !eggProductionSystemId.HasValue || x.Line.Product.EggProductionSystemId == eggProductionSystemId);
            // Materialised once so the delivery filter tests membership against a fixed list
            // instead of re-running the order query per delivery line; Contains on a List is a
            // linear scan.
            var orderLineIds = orderLines.Select(i => i.Line.Id).ToList();

            // Keeps only delivery lines created from one of the selected order lines. This is also
            // deferred, so every Where in the loop below enumerates all deliveries and their lines
            // again.
            var deliveryLines = deliveries.SelectMany(d => d.DocumentLines.Select(l => new { Document = d, Line = l }))
                                            .Where(x => x.Line.OriginDocumentLineId.HasValue && orderLineIds.Contains(x.Line.OriginDocumentLineId.Value));
            foreach (var li in orderLines)
            {
                // Subtracts everything delivered against this line, possibly across several
                // deliveries. Example: ordered 10 with deliveries of 4 and 6 leaves 0; only the 4
                // leaves 6; a delivery of 12 leaves -2. A line with no matching delivery sums to 0
                // and keeps its full quantity.
                li.Line.Quantity -= deliveryLines.Where(d => d.Line.OriginDocumentLineId == li.Line.Id).Sum(d => d.Line.Quantity);
            }
            // Drops lines at zero or below and materialises the remaining pairs, so the grouping
            // works on this snapshot.
            orderLines = orderLines.Where(x => x.Line.Quantity > 0).ToList();
            // Groups the remaining lines by customer and takes the parent of the first line in
            // each group. A customer with several open orders therefore yields only the order
            // whose line came first in load order. Orders without a customer are removed after
            // grouping. Each returned Document keeps all its loaded lines: fully delivered ones
            // show their reduced quantity, and lines of other production systems keep their
            // original quantity.
            return orderLines.GroupBy(x => x.Document.CustomerId)
                    .Select(g => g.First().Document).Where(d => d.CustomerId != null).ToList();
        }

        /// <summary>
        /// Creates and saves a pallet handling unit whose identifier depends on the document's
        /// operation type. Outgoing documents get an SSCC built from the company's GS1 prefix.
        /// Others get a code built from series, destination location, document date and an
        /// allocated counter. Both paths allocate the counter through sequenceCounterService before
        /// saving, then reload the saved unit with PackSpec. Missing data and any exception become
        /// a failed Result, so callers must inspect the Result.
        /// </summary>
        public static async Task<Result<HandlingUnit?>> TryCreateHandlingUnitAsync(DocumentModel documentModel, Company company, Guid palletHandlingUnitTypeId,
            ISequenceCounterService sequenceCounterService, IHandlingUnitService handlingUnitService)
        {
            try
            {
                // Only OperationTypeCode.Outgoing takes the SSCC path; every other code falls
                // through to the series-based code below.
                if (documentModel.DocumentType.OperationTypeCode == Shared.Common.Enums.OperationTypeCode.Outgoing)
                {
                    // The prefix is the only company data the SSCC needs; a blank or whitespace
                    // prefix returns here before any counter number is allocated.
                    if (string.IsNullOrWhiteSpace(company.GS1Prefix))
                        return Result<HandlingUnit?>.Fail("O prefixo GS1 da empresa não está definido.");
                    // The extension digit is fixed at 0; it is both passed to the allocator and
                    // written as the first character of the payload.
                    int extensionDigit = 0;
                    var counter = await sequenceCounterService.AllocateNextSsccNumberAsync(company.GS1Prefix, extensionDigit);
                    // Payload length before the check digit: one extension digit, the prefix, and
                    // the serial padded to fill the rest.
                    int totalLength = 17;
                    // Pads the serial so the payload reaches 17 digits. Example: a 7-digit prefix
                    // gives D9, so counter 42 becomes "000000042", and "0" + prefix + "000000042"
                    // has 17 characters. A counter with more digits than the padding width is
                    // written in full and lengthens the payload.
                    string format = $"D{totalLength - 1 - company.GS1Prefix!.Length}";

                    string payload = $"{extensionDigit}{company.GS1Prefix}{counter.ToString(format)}";
                    // The check digit is computed over the whole payload, so extension digit,
                    // prefix and padded serial must all be in place first; it is then appended to
                    // form the SSCC.
                    string checkDigit = GtinUtil.CalculateCheckDigit(payload);
                    string sscc = payload + checkDigit;
                    // Outgoing units carry only type, counter and identifier; Date, LocationCode
                    // and Series are not set on this path.
                    var handlingUnit = new HandlingUnit
                    {
                        HandlingUnitTypeId = palletHandlingUnitTypeId,
                        Counter = (int)counter,
                        HandlingUnitIdentifier = sscc
                    };
                    // Saving and then reloading by id returns the unit as stored, with its
                    // PackSpec navigation loaded, rather than the local object.
                    var handlingUnitId = await handlingUnitService.SaveAsync(handlingUnit);
                    handlingUnit = await handlingUnitService.FindByIdAsync(handlingUnitId, ["PackSpec"]);
                    return Result<HandlingUnit?>.Success(handlingUnit);
                }
                // Series and destination location are required only on this path, for the
                // allocator and the identifier; the document date is used as it is on the model.
                if (documentModel.Series == null)
                    return Result<HandlingUnit?>.Fail("A serie do documento não está definida.");
                if (documentModel.DestinationLocation == null)
                    return Result<HandlingUnit?>.Fail("O local de destino não está definido.");
                // The allocator receives series, destination location and document date; its
                // result becomes both Counter and the last part of the identifier.
                var counter2 = await sequenceCounterService.AllocateNextLpnNumberAsync(documentModel.Series, documentModel.DestinationLocation, documentModel.Date);
                var handlingUnit2 = new HandlingUnit
                {
                    HandlingUnitTypeId = palletHandlingUnitTypeId,
                    Counter = (int)counter2,
                    Date = documentModel.Date,
                    LocationCode = documentModel.DestinationLocation.Code,
                    Series = documentModel.Series,
                    SeriesCode = documentModel.Series.Code
                };
                // The identifier is series code, location code, the date as yyMMdd and the counter
                // padded to at least four digits. Example: counter 7 ends the code with "0007",
                // while 12345 is written as "12345" and makes the code one character longer.
                handlingUnit2.HandlingUnitIdentifier = handlingUnit2.SeriesCode + handlingUnit2.LocationCode + handlingUnit2.Date.ToString("yyMMdd") + handlingUnit2.Counter.ToString("D4");
                // Same save-then-reload step as the outgoing path, so both branches return a
                // stored unit with PackSpec loaded.
                var handlingUnitId2 = await handlingUnitService.SaveAsync(handlingUnit2);
                handlingUnit2 = await handlingUnitService.FindByIdAsync(handlingUnitId2, ["PackSpec"]);
                return Result<HandlingUnit?>.Success(handlingUnit2);
            } catch
            {
                // Any exception from the services, the check-digit call or formatting ends here,
                // including one from a null DocumentType on the model. It is reported with the
                // same destination-location text as the explicit check above.
                return Result<HandlingUnit?>.Fail("O local de destino não está definido.");
            }
        }

    }
}
