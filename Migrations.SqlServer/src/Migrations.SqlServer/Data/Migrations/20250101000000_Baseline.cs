/*
 * Creates a SQL Server schema from static arrays and then seeds reference rows into it. Up walks
 * Tables and passes each entry to Table, which queues one CreateTableOperation with a Guid Id key,
 * the listed columns and, unless the entry lists CreatedAt, the five Audit columns. Only after
 * every table is queued does Up add three indexes and the ForeignKeys constraints, then insert
 * fixed rows with literal Guid keys. Down reads the same ForeignKeys and Tables arrays and drops
 * the constraints before the tables, so an edit to either array changes both directions at once.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

/// <summary>
/// The tables, keys and rows that the SQL Server migrations missing from the repository created (those before
/// 2025-04-09, and those in between that no later migration rests on): the state the migrations after it start from.
/// Tables and columns that a later migration adds, renames or drops stand as they were before it; the others as the
/// entities map them. The six SQLite migrations that later SQL Server migrations rest on are ported beside it.
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20250101000000_Baseline")]
public partial class Baseline : Migration
{
    /// <summary>
    /// Five audit columns appended after a table's own columns. Table reads each type here to set
    /// nullability. The two Guid? user columns become nullable with no default. CreatedAt,
    /// UpdatedAt and IsDeleted become NOT NULL, with default(DateTime) and false as their defaults.
    /// Because of those defaults, an insert that names only business columns still fills every
    /// audit column, as the InsertData calls in Up do. A table that lists CreatedAt itself gets
    /// none of these columns, so it must list every audit column it needs.
    /// </summary>
    private static readonly (string Name, Type Type)[] Audit =
        [("CreatedAt", typeof(DateTime)), ("CreatedByUserId", typeof(Guid?)), ("UpdatedAt", typeof(DateTime)), ("UpdatedByUserId", typeof(Guid?)), ("IsDeleted", typeof(bool))];

    /// <summary>Each table with its columns besides Id and, unless it lists its own, the audit columns.</summary>
    private static readonly (string Name, (string Name, Type Type)[] Columns)[] Tables =
    [
        ("AtivityStatuses", []),
        ("BOMLines", [("BOMId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("ProductQuantity", typeof(decimal)), ("UOMId", typeof(Guid?))]),
        ("BOMs", [("Code", typeof(string)), ("FreshEggQuantity", typeof(decimal)), ("Name", typeof(string)), ("ProductId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("ActivityStatusId", typeof(Guid))]),
        ("Carriers", [("Address", typeof(string)), ("AddressCountryId", typeof(Guid?)), ("CarrierTypeCode", typeof(string)), ("City", typeof(string)), ("Code", typeof(string)), ("Gln", typeof(string)), ("Name", typeof(string)), ("Nif", typeof(string)), ("PostalCode", typeof(string))]),
        ("Companies", [("Address", typeof(string)), ("City", typeof(string)), ("CountryId", typeof(Guid?)), ("GS1Prefix", typeof(string)), ("Gln", typeof(string)), ("Name", typeof(string)), ("Nif", typeof(string)), ("PostalCode", typeof(string))]),
        ("Countries", [("Iso2", typeof(string)), ("Iso3", typeof(string)), ("IsoNum", typeof(string)), ("Name", typeof(string))]),
        ("CustomerAddresses", [("Address", typeof(string)), ("City", typeof(string)), ("CountryId", typeof(Guid?)), ("CustomerAddressTypeCode", typeof(string)), ("CustomerId", typeof(Guid?)), ("Gln", typeof(string)), ("Name", typeof(string)), ("PostalCode", typeof(string))]),
        ("Customers", [("Code", typeof(string)), ("Gln", typeof(string)), ("Name", typeof(string)), ("Nif", typeof(string)), ("CountryId", typeof(Guid?)), ("PostalCode", typeof(string)), ("City", typeof(string)), ("Address", typeof(string))]),
        ("DocumentLineAllocations", [("DestinationHandlingUnitId", typeof(Guid?)), ("DestinationLocationId", typeof(Guid?)), ("DocumentId", typeof(Guid?)), ("DocumentLineId", typeof(Guid?)), ("EggSizeId", typeof(Guid?)), ("HandlingUnitId", typeof(Guid?)), ("LotId", typeof(Guid?)), ("OriginHandlingUnitId", typeof(Guid?)), ("OriginLocationId", typeof(Guid?)), ("OutputLotId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("ProductPackagingId", typeof(Guid?)), ("ProductionBatchId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("StockMovementDirection", typeof(string)), ("StockMovementType", typeof(string)), ("UOMId", typeof(Guid?)), ("UOMFactor", typeof(decimal)), ("BaseQuantity", typeof(decimal))]),
        ("DocumentLines", [("BOMId", typeof(Guid?)), ("DocumentId", typeof(Guid?)), ("DocumentLineType", typeof(string)), ("LineNumber", typeof(int)), ("OrderedQuantity", typeof(decimal)), ("OriginDocumentId", typeof(Guid?)), ("OriginDocumentLineId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("ProductPackagingId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("SortOrder", typeof(int)), ("UOMId", typeof(Guid?)), ("UOMFactor", typeof(decimal)), ("OrderedBaseQuantity", typeof(decimal)), ("BaseQuantity", typeof(decimal))]),
        ("DocumentProductionBatches", [("DocumentId", typeof(Guid?)), ("ProductionBatchId", typeof(Guid?))]),
        ("DocumentStatusChanges", [("ChangedAt", typeof(DateTime)), ("ChangedByUserId", typeof(Guid?)), ("DocumentId", typeof(Guid?)), ("NewDocumentStatusId", typeof(Guid?)), ("OldDocumentStatusId", typeof(Guid?))]),
        ("DocumentStatuses", [("Code", typeof(string)), ("Description", typeof(string))]),
        ("DocumentTypeDocumentStatusMappings", [("AllowEdit", typeof(bool)), ("CanBeCanceled", typeof(bool)), ("CanBeSelected", typeof(bool)), ("DocumentStatusId", typeof(Guid?)), ("DocumentTypeId", typeof(Guid?)), ("IsFinal", typeof(bool)), ("IsInitial", typeof(bool)), ("MovesIncoming", typeof(bool)), ("MovesOutgoing", typeof(bool)), ("MovesStockIn", typeof(bool)), ("MovesStockOut", typeof(bool)), ("SortOrder", typeof(int))]),
        ("DocumentTypes", [("AffectsStock", typeof(bool)), ("Code", typeof(string)), ("Description", typeof(string)), ("OperationTypeCode", typeof(string))]),
        ("Documents", [("BOMId", typeof(Guid?)), ("CarrierGln", typeof(string)), ("CarrierId", typeof(Guid?)), ("CarrierName", typeof(string)), ("Code", typeof(string)), ("CreatedByEmployeeId", typeof(Guid?)), ("CustomerDocumentReference", typeof(string)), ("CustomerId", typeof(Guid?)), ("Date", typeof(DateTime)), ("DeliveryCustomerAddressId", typeof(Guid?)), ("DestinationLocationId", typeof(Guid?)), ("DispatchDate", typeof(DateTime?)), ("DocumentStatusId", typeof(Guid?)), ("DocumentTypeId", typeof(Guid?)), ("DriverId", typeof(Guid?)), ("EggGraderId", typeof(Guid?)), ("LicensePlate", typeof(string)), ("Notes", typeof(string)), ("Number", typeof(int)), ("OriginLocationId", typeof(Guid?)), ("PlannedProductionDate", typeof(DateTime?)), ("ProductId", typeof(Guid?)), ("ProductPackagingId", typeof(Guid?)), ("ProductionBatchId", typeof(Guid?)), ("ProductionLotId", typeof(Guid?)), ("PromisedDeliveryDate", typeof(DateTime?)), ("QuantityPlanned", typeof(decimal)), ("QuantityProduced", typeof(decimal)), ("SeriesId", typeof(Guid?)), ("SupplierId", typeof(Guid?)), ("TotalQuantity", typeof(decimal)), ("VehicleId", typeof(Guid?))]),
        ("Drivers", [("Code", typeof(string)), ("EmployeeId", typeof(Guid?)), ("Name", typeof(string)), ("VehicleId", typeof(Guid?))]),
        ("EggDefects", [("Code", typeof(string)), ("Name", typeof(string))]),
        ("EggGraderEquipmentConsumables", [("EggGraderEquipmentId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("RatePerThousandEggs", typeof(decimal)), ("UOMId", typeof(Guid?))]),
        ("EggGraderEquipments", [("EggGraderId", typeof(Guid?)), ("EggGraderZone", typeof(int)), ("Name", typeof(string))]),
        ("EggGraderLayingHouses", [("EggGraderId", typeof(Guid?)), ("LocationId", typeof(Guid?))]),
        ("EggGraderProductMappings", [("EggGraderId", typeof(Guid?)), ("EggGraderProductCode", typeof(string)), ("EggGraderProductId", typeof(Guid?)), ("ProductId", typeof(Guid?))]),
        ("EggGraderProducts", [("Code", typeof(string)), ("EggGraderId", typeof(Guid?)), ("Name", typeof(string))]),
        ("EggGraderTypes", [("Code", typeof(string)), ("Name", typeof(string))]),
        ("EggGraders", [("Code", typeof(string)), ("EggGraderTypeId", typeof(Guid?)), ("ExportPath", typeof(string)), ("HasAccumulator", typeof(bool)), ("ImportPath", typeof(string)), ("MachineNumber", typeof(ulong)), ("Name", typeof(string)), ("NumLanes", typeof(int)), ("NumTracks", typeof(int)), ("PackingCenterLocationId", typeof(Guid?)), ("TrackGroupLaneMappingStr", typeof(string))]),
        ("EggGrades", [("Code", typeof(string)), ("Name", typeof(string))]),
        ("EggProductionSystems", [("Code", typeof(int)), ("Name", typeof(string))]),
        ("EggSizes", [("Code", typeof(string)), ("MaxWeight", typeof(decimal?)), ("MinWeight", typeof(decimal)), ("Name", typeof(string))]),
        ("Employees", [("Code", typeof(string)), ("IsActive", typeof(bool)), ("Name", typeof(string)), ("UserId", typeof(Guid?))]),
        ("HandlingUnitProducts", [("BaseQuantity", typeof(decimal)), ("Quantity", typeof(decimal)), ("UOMFactor", typeof(decimal))]),
        ("HandlingUnitTypes", [("Code", typeof(string)), ("Name", typeof(string))]),
        ("HandlingUnits", [("Counter", typeof(int)), ("Date", typeof(DateTime)), ("HandlingUnitIdentifier", typeof(string)), ("HandlingUnitIdentifierScheme", typeof(string)), ("HandlingUnitTypeId", typeof(Guid?)), ("LocationCode", typeof(string)), ("LocationId", typeof(Guid?)), ("PackSpecId", typeof(Guid?)), ("SeriesCode", typeof(string)), ("SeriesId", typeof(Guid?))]),
        ("LocationTypes", [("Code", typeof(string)), ("HasStock", typeof(bool)), ("IsRoot", typeof(bool)), ("IsSystem", typeof(bool)), ("Name", typeof(string)), ("ProducesEggs", typeof(bool))]),
        ("Locations", [("Address", typeof(string)), ("CanReceiveEggs", typeof(bool)), ("CanStoreFinishedProducts", typeof(bool)), ("CanSupplyProductionComponents", typeof(bool)), ("City", typeof(string)), ("Code", typeof(string)), ("CountryId", typeof(Guid?)), ("EggProducerCode", typeof(string)), ("Gln", typeof(string)), ("Active", typeof(bool)), ("IsProduction", typeof(bool)), ("IsTransit", typeof(bool)), ("IsVirtual", typeof(bool)), ("Name", typeof(string)), ("PackingCentreCode", typeof(string)), ("ParentId", typeof(Guid?)), ("PostalCode", typeof(string)), ("TypeId", typeof(Guid?))]),
        ("LotTypes", [("BestBeforeDateRequirement", typeof(string)), ("Code", typeof(string)), ("EggProducerCodeRequirement", typeof(string)), ("EggProductionSystemRequirement", typeof(string)), ("LayDateRequirement", typeof(string)), ("Name", typeof(string)), ("ProductionDateRequirement", typeof(string))]),
        ("Lots", [("BestBeforeDate", typeof(DateTime?)), ("BestBeforeDateRequirement", typeof(string)), ("Code", typeof(string)), ("EggProducerCode", typeof(string)), ("EggProducerCodeRequirement", typeof(string)), ("EggProductionSystemId", typeof(Guid?)), ("EggProductionSystemRequirement", typeof(string)), ("LayDate", typeof(DateTime?)), ("LayDateRequirement", typeof(string)), ("LotTypeId", typeof(Guid?)), ("PackingCenterLocationId", typeof(Guid?)), ("ParentId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("ProductionBatchId", typeof(Guid?)), ("ProductionDate", typeof(DateTime?)), ("ProductionDateRequirement", typeof(string)), ("SequenceNumber", typeof(int?)), ("SeriesId", typeof(Guid?)), ("SupplierId", typeof(Guid?)), ("SupplierLotCode", typeof(string)), ("TradeLotId", typeof(Guid?))]),
        ("PackSpecLevels", [("HandlingUnitTypeId", typeof(Guid?)), ("Level", typeof(int)), ("PackSpecId", typeof(Guid?)), ("Quantity", typeof(decimal))]),
        ("PackSpecMaterials", [("Quantity", typeof(decimal)), ("QuantityPerLayer", typeof(decimal)), ("SeparatorQuantityPerLayer", typeof(decimal))]),
        ("PackSpecProducts", [("PackSpecId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("QuantityUOMId", typeof(Guid?)), ("TotalQuantity", typeof(decimal)), ("TotalQuantityUOMId", typeof(Guid?))]),
        ("PackSpecWarehouses", [("LocationId", typeof(Guid?)), ("PackSpecId", typeof(Guid?))]),
        ("PackSpecs", [("Code", typeof(string)), ("Name", typeof(string)), ("PackSpecOperationTypeId", typeof(Guid?))]),
        ("PackagingMaterialAllocations", [("BaseQuantity", typeof(decimal)), ("DestinationHandlingUnitId", typeof(Guid?)), ("DestinationLocationId", typeof(Guid?)), ("DocumentId", typeof(Guid?)), ("LotId", typeof(Guid?)), ("OriginHandlingUnitId", typeof(Guid?)), ("OriginLocationId", typeof(Guid?)), ("OutputLotId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("ProductPackagingId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("StockMovementDirection", typeof(string)), ("UOMFactor", typeof(decimal)), ("UOMId", typeof(Guid?))]),
        ("ProductEggSizeMappings", [("EggSizeId", typeof(Guid?)), ("ProductId", typeof(Guid?))]),
        ("ProductHandlingUnitTypeMapping", [("HandlingUnitTypeId", typeof(Guid?)), ("IsActive", typeof(bool)), ("ProductId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("UOMId", typeof(Guid?))]),
        ("ProductPackagingLines", [("ProductId", typeof(Guid?)), ("ProductPackagingId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("UOMId", typeof(Guid?))]),
        ("ProductPackagingTypes", []),
        ("ProductPackagings", [("AltReference", typeof(string)), ("GTIN", typeof(string)), ("Name", typeof(string)), ("ProductId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("UOMId", typeof(Guid?)), ("ProductPackagingTypeId", typeof(Guid?))]),
        ("ProductSuppliers", [("ProductId", typeof(Guid?)), ("SupplierId", typeof(Guid?))]),
        ("ProductTypes", [("Code", typeof(string)), ("LotTypeId", typeof(Guid?)), ("Name", typeof(string))]),
        ("ProductUoms", [("AutoPack", typeof(bool)), ("ProductId", typeof(Guid?)), ("ToBaseFactor", typeof(decimal)), ("UOMId", typeof(Guid?)), ("UseInPurchase", typeof(bool)), ("UseInSales", typeof(bool))]),
        ("ProductionBatches", [("BatchCode", typeof(string)), ("BestBeforeDate", typeof(DateTime?)), ("ByproductsConfirmed", typeof(bool)), ("EggProducerCode", typeof(string)), ("EggProductionSystemId", typeof(Guid?)), ("EndDateTime", typeof(DateTime?)), ("FinishedGoodsConfirmed", typeof(bool)), ("IsAwaitingConfirmation", typeof(bool)), ("LayDate", typeof(DateTime?)), ("LotSequenceNumber", typeof(long)), ("PackingCenterLocationId", typeof(Guid?)), ("ProductionDate", typeof(DateTime)), ("ProductionRunId", typeof(Guid?)), ("SeriesId", typeof(Guid?)), ("StartDateTime", typeof(DateTime?)), ("TradeLotCode", typeof(string)), ("WasteConfirmed", typeof(bool))]),
        ("ProductionRunProductBatches", [("CreatedAt", typeof(DateTime)), ("IsDeleted", typeof(bool)), ("LocalId", typeof(Guid?)), ("ProductionBatchId", typeof(Guid?)), ("ProductionRunProductId", typeof(Guid?)), ("RejectQty", typeof(decimal)), ("SentQty", typeof(decimal)), ("SyncStatus", typeof(Guid?)), ("UpdatedAt", typeof(DateTime))]),
        ("ProductionRunProductionOrders", []),
        ("ProductionRunProducts", [("BOMId", typeof(Guid?)), ("BestBeforeDate", typeof(DateTime?)), ("EndDate", typeof(DateTime?)), ("LanesStr", typeof(string)), ("NextProductPackagingId", typeof(Guid?)), ("PlannedQuantity", typeof(decimal)), ("ProductId", typeof(Guid?)), ("ProductPackagingId", typeof(Guid?)), ("ProductionOrderDocumentId", typeof(Guid?)), ("ProductionRunId", typeof(Guid?)), ("ProductionStateId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("ReportedQuantity", typeof(decimal)), ("SortOrder", typeof(int)), ("StartDate", typeof(DateTime?))]),
        ("ProductionRunStatuses", [("Code", typeof(string)), ("IsActive", typeof(bool)), ("Name", typeof(string))]),
        ("ProductionRunSupplies", [("EggProducerCode", typeof(string)), ("EggProducerTypeCode", typeof(string)), ("EggProductionSystemId", typeof(Guid?)), ("InfeedTypeCode", typeof(string)), ("IsNext", typeof(bool)), ("LayDate", typeof(DateTime?)), ("LotId", typeof(Guid?)), ("MobaId", typeof(int)), ("PavillionId", typeof(Guid?)), ("ProductionRunId", typeof(Guid?)), ("ProductionRunSupplyStatusId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("SortOrder", typeof(int)), ("SupplierId", typeof(Guid?)), ("ZonesStr", typeof(string))]),
        ("ProductionRunSupplyBatches", [("CrackedQuantity", typeof(decimal)), ("DirtyQuantity", typeof(decimal)), ("IsConfirmed", typeof(bool)), ("ProductionBatchId", typeof(Guid?)), ("ProductionRunSupplyId", typeof(Guid?))]),
        ("ProductionRunSupplyStatuses", [("Code", typeof(string)), ("Name", typeof(string))]),
        ("ProductionRuns", [("Code", typeof(string)), ("Date", typeof(DateTime)), ("DestinationLocationId", typeof(Guid?)), ("EggGraderId", typeof(Guid?)), ("OriginLocationId", typeof(Guid?)), ("PackingCenterLocationId", typeof(Guid?)), ("ProductionRunStatusId", typeof(Guid?)), ("StartDateTime", typeof(DateTime?))]),
        ("ProductionStates", [("Code", typeof(string)), ("Color", typeof(string)), ("Name", typeof(string))]),
        ("Products", [("AltReference", typeof(string)), ("Barcode", typeof(string)), ("BestBeforeDateRequirement", typeof(string)), ("CanBePurchased", typeof(bool)), ("CanBeSold", typeof(bool)), ("Code", typeof(string)), ("DefaultPurchaseUOMId", typeof(Guid?)), ("DefaultSalesUOMId", typeof(Guid?)), ("EggDefectId", typeof(Guid?)), ("EggGradeId", typeof(Guid?)), ("EggProducerCodeRequirement", typeof(string)), ("EggProductionSystemId", typeof(Guid?)), ("EggProductionSystemRequirement", typeof(string)), ("EggSizeId", typeof(Guid?)), ("GTIN", typeof(string)), ("IsActive", typeof(bool)), ("LayDateRequirement", typeof(string)), ("Name", typeof(string)), ("OperationalUOMId", typeof(Guid?)), ("ProductTypeId", typeof(Guid?)), ("ProductionDateRequirement", typeof(string)), ("StockTrackingTypeId", typeof(Guid?)), ("UOMId", typeof(Guid?)), ("ActivityStatusId", typeof(Guid))]),
        ("SequenceCounters", [("ConcurrencyVersion", typeof(int)), ("Date", typeof(DateTime?)), ("DestinationLocationId", typeof(Guid?)), ("NextNumber", typeof(long)), ("ScopeKeyHash", typeof(byte[])), ("SequenceScopeTypeCode", typeof(string)), ("SeriesId", typeof(Guid?))]),
        ("Series", [("Code", typeof(string)), ("IsActive", typeof(bool)), ("Name", typeof(string))]),
        ("StockTrackingTypes", [("Code", typeof(string)), ("Name", typeof(string))]),
        ("SupplierLayingHouses", [("EggProducerCode", typeof(string)), ("Name", typeof(string)), ("SupplierId", typeof(Guid?))]),
        ("SupplierProductTypes", [("ProductTypeId", typeof(Guid?)), ("SupplierId", typeof(Guid?))]),
        ("Suppliers", [("Code", typeof(string)), ("IsActive", typeof(bool)), ("Name", typeof(string)), ("Nif", typeof(string))]),
        ("TerminalDocumentTemplateRules", [("DocumentTypeId", typeof(Guid?)), ("NumCopies", typeof(int)), ("ReportFileId", typeof(Guid?)), ("TerminalId", typeof(Guid?))]),
        ("TerminalPrinters", [("Name", typeof(string)), ("Printer", typeof(string)), ("TerminalId", typeof(Guid?))]),
        ("TerminalScreens", [("Code", typeof(string)), ("IsActive", typeof(bool)), ("Name", typeof(string))]),
        ("TerminalTypes", [("Code", typeof(string)), ("Name", typeof(string))]),
        ("Terminals", [("Code", typeof(string)), ("ComponentLocationId", typeof(Guid?)), ("DocumentNumCopies", typeof(int)), ("DocumentPrinter", typeof(string)), ("DocumentReport", typeof(string)), ("EggGraderId", typeof(Guid?)), ("ExpPalletLabelNumCopies", typeof(int)), ("ExpPalletLabelPrinter", typeof(string)), ("ExpPalletLabelPrinterTerminalId", typeof(Guid?)), ("ExpPalletLabelReport", typeof(string)), ("FinishedProductLocationId", typeof(Guid?)), ("IsActive", typeof(bool)), ("LocationId", typeof(Guid?)), ("Name", typeof(string)), ("PackagingLabelNumCopies", typeof(int)), ("PackagingLabelPrinter", typeof(string)), ("PackagingLabelPrinterTerminalId", typeof(Guid?)), ("PackagingLabelReport", typeof(string)), ("LabelNumCopies", typeof(int)), ("LabelPrinter", typeof(string)), ("LabelReport", typeof(string)), ("SeriesId", typeof(Guid?)), ("TerminalTemplateId", typeof(Guid?)), ("TerminalTypeId", typeof(Guid?))]),
        ("TradeLots", [("Code", typeof(string)), ("EggProducerCode", typeof(string)), ("EggProducerTypeCode", typeof(string)), ("EggProductionSystemId", typeof(Guid?)), ("LayDate", typeof(DateTime?)), ("ProductId", typeof(Guid?))]),
        ("UOM", [("BaseUomId", typeof(Guid?)), ("CategoryId", typeof(Guid?)), ("Code", typeof(string)), ("Factor", typeof(decimal)), ("Name", typeof(string)), ("UomType", typeof(string))]),
        ("UOMCategory", []),
        ("Users", [("IsActive", typeof(bool)), ("Name", typeof(string)), ("PasswordHash", typeof(string)), ("Username", typeof(string))]),
        ("Vehicles", [("LicensePlate", typeof(string)), ("Name", typeof(string))]),
    ];

    /// <summary>The keys that later migrations drop or alter.</summary>
    private static readonly (string Name, string Table, string Column, string PrincipalTable)[] ForeignKeys =
    [
        ("FK_BOMs_AtivityStatuses_ActivityStatusId", "BOMs", "ActivityStatusId", "AtivityStatuses"),
        ("FK_Products_AtivityStatuses_ActivityStatusId", "Products", "ActivityStatusId", "AtivityStatuses"),
        ("FK_ProductPackagings_ProductPackagingTypes_ProductPackagingTypeId", "ProductPackagings", "ProductPackagingTypeId", "ProductPackagingTypes"),
        ("FK_DocumentLineAllocations_UOM_UOMId", "DocumentLineAllocations", "UOMId", "UOM"),
        ("FK_PackagingMaterialAllocations_UOM_UOMId", "PackagingMaterialAllocations", "UOMId", "UOM")
    ];

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Tables are created in array order, and no table carries a constraint to another when it
        // is created. A table may therefore name a column that points at a table created later, as
        // DocumentLineAllocations.UOMId does with UOM. Down walks the same array backwards.
        foreach (var (name, columns) in Tables)
        {
            // Table only queues an operation on the builder and runs no SQL. EF generates the
            // statements from the Operations list afterwards, in the order they were queued. That
            // order keeps the CreateIndex and AddForeignKey calls below after every CREATE TABLE.
            Table(migrationBuilder, name, columns);
        }

        // Indexes the two ActivityStatusId columns and ProductPackagings.ProductPackagingTypeId.
        // Each is named IX_{table}_{column}, the pattern EF uses for the index on a foreign key
        // column. They rely on tables the loop above has already queued, so moving them before
        // that loop would make them refer to tables that do not exist yet.
        migrationBuilder.CreateIndex("IX_BOMs_ActivityStatusId", "BOMs", "ActivityStatusId");
        // Products.ActivityStatusId is declared typeof(Guid), not Guid?. Table therefore makes it
        // NOT NULL with a default, and this index sits beside the key the ForeignKeys loop adds on
        // that column.
        migrationBuilder.CreateIndex("IX_Products_ActivityStatusId", "Products", "ActivityStatusId");
        // ProductPackagingTypeId is declared Guid?, so the indexed column is nullable. The key
        // added on it below therefore accepts packagings that have no type.
        migrationBuilder.CreateIndex("IX_ProductPackagings_ProductPackagingTypeId", "ProductPackagings", "ProductPackagingTypeId");
        // Keys are created here rather than inside Table so that the principal table already
        // exists, even when it comes later in Tables, as UOM follows both allocation tables.
        // Down's DropForeignKey loop reads the same array. Adding an entry here adds the key in Up
        // and removes it in Down.
        foreach (var (name, table, column, principalTable) in ForeignKeys)
        {
            // Every key points at the principal's Id column, which Table always makes the
            // non-nullable primary key PK_{table}, so the referenced column is unique. No
            // referential action is passed, so MigrationBuilder's default of NoAction applies.
            // Example: the first entry makes BOMs.ActivityStatusId reference AtivityStatuses.Id
            // under the name FK_BOMs_AtivityStatuses_ActivityStatusId.
            migrationBuilder.AddForeignKey(name, table, column, principalTable, principalColumn: "Id");
        }

        // Seeds one Countries row per country, each with a fixed Guid key, two-letter and
        // three-letter codes and a Portuguese name. IsoNum is a string column, so each value is
        // stored exactly as written, with no padding added. No audit column is named, so every row
        // takes the defaults Table set: default(DateTime) for CreatedAt and UpdatedAt, false for
        // IsDeleted and null for both user Ids. A repeated Id in this array would violate
        // PK_Countries and make the insert fail.
        migrationBuilder.InsertData("Countries", ["Id", "Iso2", "Iso3", "IsoNum", "Name"], new object[,]
        {
            { new Guid("37aff458-7c8b-4143-a91b-a57f62928ab1"), "AW", "ABW", "533", "Aruba" },
            { new Guid("d2168998-3bca-4f10-9506-0261ef01fd12"), "AF", "AFG", "4", "Afeganistão" },
            { new Guid("553fbce3-d244-40e3-874d-64827df57f90"), "AO", "AGO", "24", "Angola" },
            { new Guid("65dc6a3c-1ec8-463a-a397-5923a8f10852"), "AI", "AIA", "660", "Anguilla" },
            { new Guid("36763d2f-8436-49c3-8a65-24ad66ff33bf"), "AX", "ALA", "248", "Alândia" },
            { new Guid("ad94841b-e1b5-4892-b8f2-1b392a7eabd2"), "AL", "ALB", "8", "Albânia" },
            { new Guid("13929b10-9225-4822-9ab9-3f3cfd29e946"), "AD", "AND", "20", "Andorra" },
            { new Guid("bb048eea-04c8-4c99-b4aa-0de061b947fb"), "AE", "ARE", "784", "EmiradosÁrabesUnidos" },
            { new Guid("ee597e11-00b4-4ede-b362-4bf43ed965c3"), "AR", "ARG", "32", "Argentina" },
            { new Guid("8728f495-f374-4e66-aafb-5d0739edfd25"), "AM", "ARM", "51", "Arménia" },
            { new Guid("8e1bd4f3-996f-4b2e-b964-742cd0cee5d5"), "AS", "ASM", "16", "SamoaAmericana" },
            { new Guid("f7047609-af29-4346-9691-9536a37fc39f"), "AQ", "ATA", "10", "Antártida" },
            { new Guid("fe6073d3-56d6-47e9-9c95-e8fbc83acffb"), "TF", "ATF", "260", "TerrasAustraiseAntárticasFrancesas" },
            { new Guid("8b132d50-651d-4993-8833-b02c9b49ffe2"), "AG", "ATG", "28", "AntíguaeBarbuda" },
            { new Guid("474dfdab-dcf6-46cd-a066-b5ce0822178e"), "AU", "AUS", "36", "Austrália" },
            { new Guid("8fc11661-07f2-46ef-8d3b-2267a2b7c0d2"), "AT", "AUT", "40", "Áustria" },
            { new Guid("7e9e610b-6651-4838-92f7-19c5fd62e0b9"), "AZ", "AZE", "31", "Azerbeijão" },
            { new Guid("d3ad9fb1-9176-4a81-b6c4-779a8d62a1c8"), "BI", "BDI", "108", "Burundi" },
            { new Guid("a0985d45-b603-4174-90f4-593e7030477e"), "BE", "BEL", "56", "Bélgica" },
            { new Guid("0d881fd1-e342-432b-811c-8103bb5fb593"), "BJ", "BEN", "204", "Benin" },
            { new Guid("3d4f8064-824f-4846-b595-fd9f7b0c17b7"), "BF", "BFA", "854", "BurkinaFaso" },
            { new Guid("a19c2e9e-d117-4528-894d-cd65071ec4cd"), "BD", "BGD", "50", "Bangladesh" },
            { new Guid("83bc549f-9c0c-4af0-ac0f-51871cb4830d"), "BG", "BGR", "100", "Bulgária" },
            { new Guid("6ba27a34-e746-45c1-911b-62a4a070d15c"), "BH", "BHR", "48", "Bahrein" },
            { new Guid("8c5a6cec-3c87-4009-9665-2dc5f6697106"), "BS", "BHS", "44", "Bahamas" },
            { new Guid("2172a837-4a13-4f04-a098-e652f6339982"), "BA", "BIH", "70", "BósniaeHerzegovina" },
            { new Guid("6568920b-96f7-4230-aafb-a9b125459138"), "BL", "BLM", "652", "SãoBartolomeu" },
            { new Guid("361d1aab-771f-4e5d-b6b7-1ca93827f18e"), "SH", "SHN", "654", "SantaHelena,AscensãoeTristãodaCunha" },
            { new Guid("862ad6f1-5674-41fd-9400-6cec86564c7c"), "BY", "BLR", "112", "Bielorússia" },
            { new Guid("3c6dda22-7504-4548-acbf-2739ce70a551"), "BZ", "BLZ", "84", "Belize" },
            { new Guid("c5c03daa-0054-4265-9ee6-e5a4e8300253"), "BM", "BMU", "60", "Bermudas" },
            { new Guid("e10f52f1-9d81-46ec-992f-cb9bbee18fe4"), "BO", "BOL", "68", "Bolívia" },
            { new Guid("bfd2696d-4c06-4470-9ed7-5f5dc3bf7653"), "BQ", "BES", "535", "PaísesBaixosCaribenhos" },
            { new Guid("cd46180f-ab32-4e2e-95aa-c0712a4b2859"), "BR", "BRA", "76", "Brasil" },
            { new Guid("845758dc-f598-4bc2-966f-add324bf5b34"), "BB", "BRB", "52", "Barbados" },
            { new Guid("e16c783c-7eab-486a-9598-3fcb2b98f7ae"), "BN", "BRN", "96", "Brunei" },
            { new Guid("409f83c3-13e3-4f25-b43e-7b709e58d373"), "BT", "BTN", "64", "Butão" },
            { new Guid("b405f228-f916-4f32-97b9-1fa42d586f4a"), "BV", "BVT", "74", "IlhaBouvet" },
            { new Guid("dbc14ce2-30d4-4234-b6ee-5d46bdd5895a"), "BW", "BWA", "72", "Botswana" },
            { new Guid("1e763eb3-e03e-4488-b1de-a93b6c4dd4b0"), "CF", "CAF", "140", "RepúblicaCentro-Africana" },
            { new Guid("f810fff6-e0ae-4344-b6d5-17287b0c186a"), "CA", "CAN", "124", "Canadá" },
            { new Guid("16551966-440b-4112-a926-2739b3a0b8fc"), "CC", "CCK", "166", "IlhasCocos(Keeling)" },
            { new Guid("23520638-c095-4ff8-b1a6-bd13996b6573"), "CH", "CHE", "756", "Suíça" },
            { new Guid("c4f562b4-6763-4450-96de-7a6ab442ed57"), "CL", "CHL", "152", "Chile" },
            { new Guid("15465fde-ef1c-441b-b9a7-58fba4aaa3ea"), "CN", "CHN", "156", "China" },
            { new Guid("2c50f986-df30-43e8-985f-382d0a7c3ad5"), "CI", "CIV", "384", "CostadoMarfim" },
            { new Guid("b049239a-0755-4139-964f-9e13b9b07725"), "CM", "CMR", "120", "Camarões" },
            { new Guid("4ce2e626-b47e-400d-bda0-04ed9b0e8a16"), "CD", "COD", "180", "RepúblicaDemocráticadoCongo" },
            { new Guid("ad8e1572-43b3-4827-aa5c-579cb5eafaaf"), "CG", "COG", "178", "Congo" },
            { new Guid("b2f75402-2e34-48e3-a5a2-86caac2cd8f7"), "CK", "COK", "184", "IlhasCook" },
            { new Guid("239d9cea-f2ba-45dc-8006-e65aed831308"), "CO", "COL", "170", "Colômbia" },
            { new Guid("4af61f69-3c20-4a38-a938-6a51c60728b5"), "KM", "COM", "174", "Comores" },
            { new Guid("aaf17bcb-b726-4949-8420-8f032fc06021"), "CV", "CPV", "132", "CaboVerde" },
            { new Guid("e1bc6678-8b9d-4e69-b2a9-aeab02925bdf"), "CR", "CRI", "188", "CostaRica" },
            { new Guid("879fdbd0-e402-4683-a32f-5c5c46690eb6"), "CU", "CUB", "192", "Cuba" },
            { new Guid("d016bf01-e20e-40b5-a064-47974e8644cf"), "CW", "CUW", "531", "ilhadaCuração" },
            { new Guid("ae9aa8a3-c449-46a1-8935-6074163073c0"), "CX", "CXR", "162", "IlhadoNatal" },
            { new Guid("53f34492-b375-4a6b-965d-4095c9c68697"), "KY", "CYM", "136", "IlhasCaimão" },
            { new Guid("9c81abfd-65d9-452e-8cc2-3fb8c6f5f078"), "CY", "CYP", "196", "Chipre" },
            { new Guid("89b05740-ca39-46a2-9128-56215365a005"), "CZ", "CZE", "203", "Chéquia" },
            { new Guid("47e62318-5227-4d14-8712-7a54d939f590"), "DE", "DEU", "276", "Alemanha" },
            { new Guid("3cc69ad2-7b22-4474-bf4a-d9e9037a7746"), "DJ", "DJI", "262", "Djibouti" },
            { new Guid("a043c95b-25fb-4d78-912c-1a94188938d0"), "DM", "DMA", "212", "Dominica" },
            { new Guid("d94b7dd0-832f-4318-bbee-05725e6ad0a4"), "DK", "DNK", "208", "Dinamarca" },
            { new Guid("977e4a13-a39a-410e-8310-65eb6396abe2"), "DO", "DOM", "214", "RepúblicaDominicana" },
            { new Guid("ece104de-d49e-4f65-948a-54cd3b0d4e6f"), "DZ", "DZA", "12", "Argélia" },
            { new Guid("7a2b81fb-1d58-436c-98d7-6f462317c00e"), "EC", "ECU", "218", "Equador" },
            { new Guid("be8ffc3a-eb98-4ed5-b4f8-53e23ea9bffb"), "EG", "EGY", "818", "Egito" },
            { new Guid("17939799-a6ae-4ba1-b8b8-7dbcd2e79cd4"), "ER", "ERI", "232", "Eritreia" },
            { new Guid("e3b24991-b157-4660-8479-b824e6418ed8"), "EH", "ESH", "732", "SaaraOcidental" },
            { new Guid("22478c5c-ce38-453d-8b8b-dc7407290cd4"), "ES", "ESP", "724", "Espanha" },
            { new Guid("1708cbe4-c670-4ecc-b823-89249ac612b8"), "EE", "EST", "233", "Estónia" },
            { new Guid("bd8f9049-0347-41ff-8584-e16abfdda079"), "ET", "ETH", "231", "Etiópia" },
            { new Guid("cb4ff8f9-6b86-4078-8700-0a0ddc25707d"), "FI", "FIN", "246", "Finlândia" },
            { new Guid("4585c2e9-b7de-49ac-8b6b-323202393c45"), "FJ", "FJI", "242", "Fiji" },
            { new Guid("a9c62197-082c-4214-80f0-a29ba869da0c"), "FK", "FLK", "238", "IlhasMalvinas" },
            { new Guid("0250f255-629f-4760-a5da-366255e8d8d8"), "FR", "FRA", "250", "França" },
            { new Guid("1bb29b88-6a0a-4e57-b345-4a54f7a6426b"), "FO", "FRO", "234", "IlhasFaroé" },
            { new Guid("2a022630-998f-40c0-9cb1-c5b2cd3763dc"), "FM", "FSM", "583", "Micronésia" },
            { new Guid("3ff45f11-1bda-43ff-a130-d7c2ee9c203f"), "GA", "GAB", "266", "Gabão" },
            { new Guid("bd905951-cee9-4cf9-a602-84889b5aaa04"), "GB", "GBR", "826", "ReinoUnido" },
            { new Guid("e1b82a96-559f-48bb-8042-fb19b35989a1"), "GE", "GEO", "268", "Geórgia" },
            { new Guid("426f7cff-9d0f-44a3-b755-6b24e1085e31"), "GG", "GGY", "831", "Guernsey" },
            { new Guid("c8f7ab30-0a92-4420-88b6-7353cf63b2cd"), "GH", "GHA", "288", "Gana" },
            { new Guid("a079991e-51ee-409d-98c3-b5410f8b7382"), "GI", "GIB", "292", "Gibraltar" },
            { new Guid("f340413e-693f-42bc-8a2e-97ddb1d23346"), "GN", "GIN", "324", "Guiné" },
            { new Guid("88f803f4-baeb-4541-8d38-7c85698dfc8e"), "GP", "GLP", "312", "Guadalupe" },
            { new Guid("4d8b3885-a4fc-4c80-a470-ee8debc477ba"), "GM", "GMB", "270", "Gâmbia" },
            { new Guid("d30be619-c3f8-48d2-887d-62f9cbcdb0e5"), "GW", "GNB", "624", "Guiné-Bissau" },
            { new Guid("15880bb5-d480-4e0a-95e0-71701397b6e0"), "GQ", "GNQ", "226", "GuinéEquatorial" },
            { new Guid("e4abc582-bd58-4266-8b93-081bb2227a48"), "GR", "GRC", "300", "Grécia" },
            { new Guid("2cc25c5a-9036-4764-8452-cf33d43bbcd3"), "GD", "GRD", "308", "Granada" },
            { new Guid("1b8a9380-9a09-46c1-aeb9-9c8df162ff90"), "GL", "GRL", "304", "Gronelândia" },
            { new Guid("dcfdaf2c-dafa-47eb-b18f-5ba981c84e0f"), "GT", "GTM", "320", "Guatemala" },
            { new Guid("e80f4476-cc07-4048-b24e-3dd42ae82fe1"), "GF", "GUF", "254", "GuianaFrancesa" },
            { new Guid("f1add2d5-bcd0-47fe-8a77-7100a3957ad7"), "GU", "GUM", "316", "Guam" },
            { new Guid("8202fbff-d829-45ae-af3c-655328717999"), "GY", "GUY", "328", "Guiana" },
            { new Guid("d0e6e6e6-89da-4753-93b8-381200c3f722"), "HK", "HKG", "344", "HongKong" },
            { new Guid("2755b005-9157-425b-85b8-27eacba42bf9"), "HM", "HMD", "334", "IlhaHeardeIlhasMcDonald" },
            { new Guid("ca74bd2c-a78a-4bf6-a687-442d4cbd1363"), "HN", "HND", "340", "Honduras" },
            { new Guid("e7fe84e6-8328-4e79-8276-ceeed0d6e7aa"), "HR", "HRV", "191", "Croácia" },
            { new Guid("0de8876c-de55-48d1-9067-46c35cd6f66e"), "HT", "HTI", "332", "Haiti" },
            { new Guid("95c4dbb0-4724-493a-8332-2ee03b8a2ed1"), "HU", "HUN", "348", "Hungria" },
            { new Guid("d1fe5b53-6b91-44d1-9d25-1350e577fc4a"), "ID", "IDN", "360", "Indonésia" },
            { new Guid("51f8fe6f-dbb7-41ec-8f36-e995beebcc7b"), "IM", "IMN", "833", "IlhadeMan" },
            { new Guid("337c14fe-1549-4a3a-9805-4e7c69e2b818"), "IN", "IND", "356", "Índia" },
            { new Guid("eb6eab6d-abcd-4cdf-a5ce-f18357a085df"), "IO", "IOT", "86", "TerritórioBritânicodoOceanoÍndico" },
            { new Guid("010edc8a-c085-4332-88a0-d39ee3def765"), "IE", "IRL", "372", "Irlanda" },
            { new Guid("90bffac1-621a-479c-a723-be6a07dd749e"), "IR", "IRN", "364", "Irão" },
            { new Guid("58bb4f2c-2327-4e2b-ac26-27d75d14daac"), "IQ", "IRQ", "368", "Iraque" },
            { new Guid("8efe0476-d3d6-4d49-8bc9-1739de7c423d"), "IS", "ISL", "352", "Islândia" },
            { new Guid("b56e7351-775f-4c64-a13d-58b76e6392f0"), "IL", "ISR", "376", "Israel" },
            { new Guid("307d6712-460a-48f4-953d-e007700104a8"), "IT", "ITA", "380", "Itália" },
            { new Guid("c5d684aa-4186-4471-b675-32644fbfbdad"), "JM", "JAM", "388", "Jamaica" },
            { new Guid("38a56f60-ffab-4ed8-bac8-dd600d6ce7e6"), "JE", "JEY", "832", "Jersey" },
            { new Guid("be5fa901-96f9-427e-99b4-23a8b3d974bb"), "JO", "JOR", "400", "Jordânia" },
            { new Guid("7b9aad44-017c-4ee4-a937-58a52e677702"), "JP", "JPN", "392", "Japão" },
            { new Guid("28b52944-a2c3-4596-b12b-9979b00a5ec0"), "KZ", "KAZ", "398", "Cazaquistão" },
            { new Guid("3b56056d-4f9c-41af-9ca4-25f8370f1070"), "KE", "KEN", "404", "Quénia" },
            { new Guid("d8c3fcff-7b58-4b03-ab4b-2f7a2b6c3e74"), "KG", "KGZ", "417", "Quirguistão" },
            { new Guid("2565ebf3-4b74-4ca1-98bb-127deb41984c"), "KH", "KHM", "116", "Camboja" },
            { new Guid("93b61c73-2887-4232-ac65-2701c6c5f280"), "KI", "KIR", "296", "Kiribati" },
            { new Guid("8da9a7b6-05d9-4b0f-8346-23aad0afc59a"), "KN", "KNA", "659", "SãoCristóvãoeNevis" },
            { new Guid("632efd88-f71b-4906-8af5-aef6e4cc5c80"), "KR", "KOR", "410", "CoreiadoSul" },
            { new Guid("85f132c1-ac38-4084-96be-b49000f5ca22"), "XK", "UNK", "", "Kosovo" },
            { new Guid("2b04e2d4-952c-4878-a7b5-6f55999ec7d4"), "KW", "KWT", "414", "Kuwait" },
            { new Guid("3983fa16-f7cb-4b1f-bb62-2f67d2263206"), "LA", "LAO", "418", "Laos" },
            { new Guid("a2e7e39f-a7ee-49e1-a8bc-d06ad14a20e0"), "LB", "LBN", "422", "Líbano" },
            { new Guid("8857ea4e-b7ae-4b65-8972-4813d1939028"), "LR", "LBR", "430", "Libéria" },
            { new Guid("9b85285f-0dd6-45e8-8bbb-7d3a88ed78ee"), "LY", "LBY", "434", "Líbia" },
            { new Guid("2ff8f5ff-3c75-4dec-bf58-72804d7e766e"), "LC", "LCA", "662", "SantaLúcia" },
            { new Guid("6c74a803-3253-4021-ad7a-aaf0cf65e89f"), "LI", "LIE", "438", "Liechtenstein" },
            { new Guid("bdf296a4-e0f7-4fed-8437-b6d7f1824eb6"), "LK", "LKA", "144", "SriLanka" },
            { new Guid("5cb8b3f7-3562-4ef6-8e2c-610ecefc1094"), "LS", "LSO", "426", "Lesoto" },
            { new Guid("8e1f147f-1e96-496f-8a82-b65d4ce57444"), "LT", "LTU", "440", "Lituânia" },
            { new Guid("5ddb69c7-ffae-4a27-98bb-e23c71f5342e"), "LU", "LUX", "442", "Luxemburgo" },
            { new Guid("fb37f04c-6309-451c-b4bb-a35455c25db3"), "LV", "LVA", "428", "Letónia" },
            { new Guid("d11583e2-5352-48ba-ac8f-be55400a8b80"), "MO", "MAC", "446", "Macau" },
            { new Guid("fc5336fc-56ce-4bc3-94c8-53fcb35ed0d6"), "MF", "MAF", "663", "SãoMartinho" },
            { new Guid("c91e8ca4-e9aa-448f-8bce-f87749f7020d"), "MA", "MAR", "504", "Marrocos" },
            { new Guid("106f0346-f9b9-4ad0-84df-5caadc223c83"), "MC", "MCO", "492", "Mónaco" },
            { new Guid("35c472c2-d525-4d53-978d-b4270c655328"), "MD", "MDA", "498", "Moldávia" },
            { new Guid("fd2b605a-f082-45c7-9607-2852b991ca52"), "MG", "MDG", "450", "Madagáscar" },
            { new Guid("b1b321fc-43a9-4311-902d-2f1c3085e3a6"), "MV", "MDV", "462", "Maldivas" },
            { new Guid("c45f2573-87c6-4312-9e06-55a1f5e80c01"), "MX", "MEX", "484", "México" },
            { new Guid("978ae2b5-67b3-4ed0-bbad-bd25d99c7df0"), "MH", "MHL", "584", "IlhasMarshall" },
            { new Guid("aa82b960-d6ef-4290-ad61-2435876c4486"), "MK", "MKD", "807", "MacedóniadoNorte" },
            { new Guid("92fa4a19-7788-4115-b478-a63a85c988a3"), "ML", "MLI", "466", "Mali" },
            { new Guid("78c49ca5-7216-4076-918c-a270df2182e6"), "MT", "MLT", "470", "Malta" },
            { new Guid("ed1d3deb-8e53-4c22-8f80-2ab7e39f4136"), "MM", "MMR", "104", "Myanmar" },
            { new Guid("9bfedb63-e9b3-4351-a823-e3e585d4fe74"), "ME", "MNE", "499", "Montenegro" },
            { new Guid("e54511bb-6da2-4292-a5de-a7bb1e51818b"), "MN", "MNG", "496", "Mongólia" },
            { new Guid("88816838-4b37-47c3-babf-ae6c14aa7523"), "MP", "MNP", "580", "MarianasSetentrionais" },
            { new Guid("c8501f26-240e-4134-a112-0204e41c7dee"), "MZ", "MOZ", "508", "Moçambique" },
            { new Guid("c9f735ec-6995-432a-a63d-090906582ffc"), "MR", "MRT", "478", "Mauritânia" },
            { new Guid("44065e05-131b-49c7-9b60-d13805968e09"), "MS", "MSR", "500", "Montserrat" },
            { new Guid("3ba5dc56-07fa-4380-9e5b-67191eb0d659"), "MQ", "MTQ", "474", "Martinica" },
            { new Guid("9f1669ba-e9a4-44bf-8299-4eaaca469222"), "MU", "MUS", "480", "Maurício" },
            { new Guid("cbd5e592-c272-4b23-b898-d02fc5f663b0"), "MW", "MWI", "454", "Malawi" },
            { new Guid("4e93ec6e-e6e4-47df-a3cc-9a93d6103938"), "MY", "MYS", "458", "Malásia" },
            { new Guid("6696a7be-b0df-4b72-8491-edb263ccc606"), "YT", "MYT", "175", "Mayotte" },
            { new Guid("e0511ea2-a4af-4d55-8f5d-3cc31724cd47"), "NA", "NAM", "516", "Namíbia" },
            { new Guid("6cb51914-f6d2-471f-9ed6-a143b2c34149"), "NC", "NCL", "540", "NovaCaledónia" },
            { new Guid("b85de29f-eef4-4e01-ac0c-330c41b0d71d"), "NE", "NER", "562", "Níger" },
            { new Guid("51e4cbe6-a6ff-451d-b743-ba216aa23c63"), "NF", "NFK", "574", "IlhaNorfolk" },
            { new Guid("90b6f063-bb83-47f4-a75e-fcf75d0f0e33"), "NG", "NGA", "566", "Nigéria" },
            { new Guid("75bfd90d-e129-4a30-a271-586774734031"), "NI", "NIC", "558", "Nicarágua" },
            { new Guid("a1af18f7-8dea-459e-bb78-1276f4d3e47c"), "NU", "NIU", "570", "Niue" },
            { new Guid("b5bc34bc-cb1b-40f1-92de-8685c27198e9"), "NL", "NLD", "528", "Holanda" },
            { new Guid("cbf709c1-7b57-4b4e-b119-d611017c1cde"), "NO", "NOR", "578", "Noruega" },
            { new Guid("f986c65b-ec0f-4be3-b132-338d457cf477"), "NP", "NPL", "524", "Nepal" },
            { new Guid("99a7fbf2-8579-4975-bd39-d7ec39fca848"), "NR", "NRU", "520", "Nauru" },
            { new Guid("9e32b50b-68d2-4a87-ad58-40b397b19d14"), "NZ", "NZL", "554", "NovaZelândia" },
            { new Guid("f62df71f-005c-4525-aaec-308b34241d6f"), "OM", "OMN", "512", "Omã" },
            { new Guid("976e28ef-6b55-44b3-874e-11ef36c85060"), "PK", "PAK", "586", "Paquistão" },
            { new Guid("21331646-2c5d-4172-940c-2a310f546241"), "PA", "PAN", "591", "Panamá" },
            { new Guid("6bf185ba-73a0-4154-9d41-8733fdd03485"), "PN", "PCN", "612", "IlhasPitcairn" },
            { new Guid("52d8c137-fed5-4a87-bc6f-4b0fe160148d"), "PE", "PER", "604", "Perú" },
            { new Guid("7077ba83-443e-4bdd-b683-cfd028f3fd60"), "PH", "PHL", "608", "Filipinas" },
            { new Guid("e1e01c69-99b3-4af4-9d6f-7c238d69e3b4"), "PW", "PLW", "585", "Palau" },
            { new Guid("6105a16c-b796-4a03-97d2-09ee949e85d2"), "PG", "PNG", "598", "PapuaNovaGuiné" },
            { new Guid("3788f419-d45b-4845-a486-7073b0bd4f63"), "PL", "POL", "616", "Polónia" },
            { new Guid("771de88c-61e0-4ed4-8a0f-e3f936cec505"), "PR", "PRI", "630", "PortoRico" },
            { new Guid("4ce24217-c7c4-416f-a822-65eb18d5b6cc"), "KP", "PRK", "408", "CoreiadoNorte" },
            { new Guid("7591267a-93b2-4424-bd20-641e550afdd4"), "PT", "PRT", "620", "Portugal" },
            { new Guid("ce7973a0-041c-4816-b86a-41c235eca9a9"), "PY", "PRY", "600", "Paraguai" },
            { new Guid("e0963174-8e01-4f3b-9f2e-f09e88effd24"), "PS", "PSE", "275", "Palestina" },
            { new Guid("55917503-10fd-427f-a67f-15453767aebd"), "PF", "PYF", "258", "PolinésiaFrancesa" },
            { new Guid("3cfa8545-3b78-44b7-a5e4-9a13ee37bec2"), "QA", "QAT", "634", "Catar" },
            { new Guid("d2c5d3f4-f64e-41db-b8ff-d1636b320875"), "RE", "REU", "638", "Reunião" },
            { new Guid("983da859-e33d-4e15-9541-dfa02c0e0fd5"), "RO", "ROU", "642", "Roménia" },
            { new Guid("fa853984-5d1f-4322-a3c2-bc85016c7e8c"), "RU", "RUS", "643", "Rússia" },
            { new Guid("68336a9c-b05d-4943-bf0e-e3083a207e90"), "RW", "RWA", "646", "Ruanda" },
            { new Guid("2f53032c-b1b3-45e7-8f39-418dea41dd76"), "SA", "SAU", "682", "ArábiaSaudita" },
            { new Guid("b52b944a-2fdc-45ef-85f9-5e3a40732a2d"), "SD", "SDN", "729", "Sudão" },
            { new Guid("7550feb9-8ab7-4684-af57-174512035af7"), "SN", "SEN", "686", "Senegal" },
            { new Guid("4b8f7ad5-96aa-47bf-bd91-3a4ad1ead8cb"), "SG", "SGP", "702", "Singapura" },
            { new Guid("62ac216f-8d58-4869-9e05-93f875633337"), "GS", "SGS", "239", "IlhasGeórgiadoSuleSandwichdoSul" },
            { new Guid("2f44f034-6589-4758-a2d1-f55dd3fd0972"), "SJ", "SJM", "744", "IlhasSvalbardeJanMayen" },
            { new Guid("8c2d6860-7747-4716-abb1-558e37da2836"), "SB", "SLB", "90", "IlhasSalomão" },
            { new Guid("394a62cf-e442-4faf-a1ed-36917b62160c"), "SL", "SLE", "694", "SerraLeoa" },
            { new Guid("555023ed-d192-47e3-ab0f-f85f508e17d8"), "SV", "SLV", "222", "ElSalvador" },
            { new Guid("19aa2e59-7690-4f30-8628-d25b8b49d2e6"), "SM", "SMR", "674", "SanMarino" },
            { new Guid("7b9c7e40-5682-4b50-a08e-af4369bbb998"), "SO", "SOM", "706", "Somália" },
            { new Guid("dccebe48-2c71-4248-9242-d71af45c5a5d"), "PM", "SPM", "666", "Saint-PierreeMiquelon" },
            { new Guid("d7e9ce53-7242-4c6b-a8c8-cfb629f1b583"), "RS", "SRB", "688", "Sérvia" },
            { new Guid("a177edb0-b372-4e4e-9fda-d95eb121d4fc"), "SS", "SSD", "728", "SudãodoSul" },
            { new Guid("180487ac-26e2-485e-ae52-0ff162b853cb"), "ST", "STP", "678", "SãoToméePríncipe" },
            { new Guid("9a89e832-7c65-4484-82b9-7db7bdc050ac"), "SR", "SUR", "740", "Suriname" },
            { new Guid("ce57d875-5d49-440d-91d4-38b81b997a70"), "SK", "SVK", "703", "Eslováquia" },
            { new Guid("39860577-4c1e-4711-90e3-d7c1d79004c7"), "SI", "SVN", "705", "Eslovénia" },
            { new Guid("9a07a8a1-fb52-4004-ab12-bf09c8f91fcd"), "SE", "SWE", "752", "Suécia" },
            { new Guid("c5c34126-6dfc-44dd-9fc1-f62b56034d39"), "SZ", "SWZ", "748", "Suazilândia" },
            { new Guid("54ef9c13-191a-4705-b313-6670af3888a2"), "SX", "SXM", "534", "SãoMartinho" },
            { new Guid("06934990-94f9-4ff6-bd9c-5aa272b1fe53"), "SC", "SYC", "690", "Seicheles" },
            { new Guid("60944940-7ce9-45f4-87bd-f1bc12afe2e3"), "SY", "SYR", "760", "Síria" },
            { new Guid("57ad791f-64f5-4995-95ff-0511719f5441"), "TC", "TCA", "796", "IlhasTurkseCaicos" },
            { new Guid("63938143-3114-4340-85c6-29aa973d2e2e"), "TD", "TCD", "148", "Chade" },
            { new Guid("ffab4253-082e-4ca0-b1e7-5cec42fcd84b"), "TG", "TGO", "768", "Togo" },
            { new Guid("250cb42a-cd70-4f73-8b16-c076f7d857ed"), "TH", "THA", "764", "Tailândia" },
            { new Guid("2e45a870-26bc-41b5-9807-f59a22876d32"), "TJ", "TJK", "762", "Tajiquistão" },
            { new Guid("f6cbb160-a570-472a-9022-a6e8220c606e"), "TK", "TKL", "772", "Tokelau" },
            { new Guid("bdb91579-1b94-4e30-b30c-b64256c001b9"), "TM", "TKM", "795", "Turquemenistão" },
            { new Guid("9cb7a184-a7c3-40fb-888b-0ac5955bd321"), "TL", "TLS", "626", "Timor-Leste" },
            { new Guid("be561f7f-badc-4636-9d12-15e2be426a26"), "TO", "TON", "776", "Tonga" },
            { new Guid("b10fbb88-7ff3-4131-ab61-f05e33dfc1ff"), "TT", "TTO", "780", "TrinidadeeTobago" },
            { new Guid("51a8e660-cf79-45dd-8bda-13e9eb5a4c8c"), "TN", "TUN", "788", "Tunísia" },
            { new Guid("68dbf185-3904-496d-9abd-8ad36801e7d8"), "TR", "TUR", "792", "Turquia" },
            { new Guid("25bb0964-4850-48cd-ba8f-0497fec5a24f"), "TV", "TUV", "798", "Tuvalu" },
            { new Guid("c6172fd9-d0cc-4fc1-a511-8bbb04f1eb60"), "TW", "TWN", "158", "IlhaFormosa" },
            { new Guid("b0b62a67-72a4-4e7c-b149-c5c4ee643a78"), "TZ", "TZA", "834", "Tanzânia" },
            { new Guid("1f3689e6-8e15-4ee5-a470-6bbafed498fd"), "UG", "UGA", "800", "Uganda" },
            { new Guid("87005cdc-69c3-43ae-8d5e-e9320bb1d15d"), "UA", "UKR", "804", "Ucrânia" },
            { new Guid("767318b7-3545-4eea-b557-4957fd6064be"), "UM", "UMI", "581", "IlhasMenoresDistantesdosEstadosUnidos" },
            { new Guid("0e79ae3a-ab33-4d16-adfc-ab7a3fd41242"), "UY", "URY", "858", "Uruguai" },
            { new Guid("cc23b788-8c92-4d0d-b304-c0379fb9bc7b"), "US", "USA", "840", "EstadosUnidos" },
            { new Guid("32ffdaa1-583c-47f7-9c54-6ed662e0a636"), "UZ", "UZB", "860", "Uzbequistão" },
            { new Guid("68d09a7e-ae51-4f9c-b405-5fbfd63d58db"), "VA", "VAT", "336", "CidadedoVaticano" },
            { new Guid("1506ed92-2036-4af0-b96b-a8840f2a2d1c"), "VC", "VCT", "670", "SãoVincenteeGranadinas" },
            { new Guid("63bc1ccb-0acf-445f-9122-1c7d1c32c447"), "VE", "VEN", "862", "Venezuela" },
            { new Guid("35d398b2-874c-494c-86f8-9c8abd037e95"), "VG", "VGB", "92", "IlhasVirgens" },
            { new Guid("9d5fd5f4-94f1-4012-8071-33dd84a53d32"), "VI", "VIR", "850", "IlhasVirgensdosEstadosUnidos" },
            { new Guid("36cf19e8-0a5a-4d52-82f9-22ef41ed3640"), "VN", "VNM", "704", "Vietname" },
            { new Guid("51e72684-1a44-4d33-8f38-fc2cbe0b0509"), "VU", "VUT", "548", "Vanuatu" },
            { new Guid("99cb8ac5-2260-4b78-ad00-29b5a73d90ec"), "WF", "WLF", "876", "WalliseFutuna" },
            { new Guid("4eeb8afd-d636-4a3f-b0e2-d2577b334b18"), "WS", "WSM", "882", "Samoa" },
            { new Guid("c90a42a4-5914-4b84-9fcf-8cebd63f8d6b"), "YE", "YEM", "887", "Iémen" },
            { new Guid("df58121c-b6f3-4d98-835c-43ff7dc2c640"), "ZA", "ZAF", "710", "ÁfricadoSul" },
            { new Guid("afa3c19b-9043-44f4-8310-234a83cf244a"), "ZM", "ZMB", "894", "Zâmbia" },
            { new Guid("43c59fac-96d7-4df8-8d89-d737f08acf31"), "ZW", "ZWE", "716", "Zimbabwe" },
        });
        // Nine document statuses, each with a lower-case Code and a Portuguese Description. The
        // mapping rows below refer to these by Guid alone. For example, 3cad2403-… is draft,
        // bf08c94d-… is open, 5a9cd950-… is finished and 204b39c0-… is canceled. Changing an Id
        // here changes which status those rows point at. CreatedAt and the other audit columns
        // take their defaults, as in every InsertData call in Up.
        migrationBuilder.InsertData("DocumentStatuses", ["Id", "Code", "Description"], new object[,]
        {
            { new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), "canceled", "Cancelado" },
            { new Guid("d5cf27ef-9339-4f3b-8bc1-785387eb9cf1"), "closed", "Fechado" },
            { new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), "confirmed", "Confirmado" },
            { new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), "draft", "Rascunho" },
            { new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), "finished", "Finalizado" },
            { new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), "in_progress", "Em Progresso" },
            { new Guid("a4b42384-ff73-455e-a5c2-0f8fb500ed61"), "in_transit", "Em Trânsito" },
            { new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), "open", "Aberto" },
            { new Guid("b159e50f-7af2-4e91-8b04-9e84dc988227"), "ready", "Preparado" },
        });
        // Lists, for each document type, the statuses it may pass through and the flags each one
        // carries. Rows are grouped by DocumentTypeId, with SortOrder counting up from 1 inside
        // each group. Tracing the third row through the column list gives AllowEdit false,
        // CanBeCanceled true, CanBeSelected true, status 5a9cd950-… (finished) and type 494c21e5-…
        // (AS). It continues with IsFinal true, IsInitial false, MovesIncoming and MovesOutgoing
        // false, MovesStockIn and MovesStockOut true, and SortOrder 3. In each group the canceled
        // row has IsFinal set and AllowEdit, CanBeCanceled and CanBeSelected cleared. These rows
        // are inserted before DocumentTypes, which works because this migration adds no key on
        // DocumentTypeId.
        migrationBuilder.InsertData("DocumentTypeDocumentStatusMappings", ["Id", "AllowEdit", "CanBeCanceled", "CanBeSelected", "DocumentStatusId", "DocumentTypeId", "IsFinal", "IsInitial", "MovesIncoming", "MovesOutgoing", "MovesStockIn", "MovesStockOut", "SortOrder"], new object[,]
        {
            { new Guid("267f3173-6a7c-4175-8088-f9b3cf0303cb"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), false, false, false, false, false, false, 1 },
            { new Guid("c11b9932-3625-4665-82e4-57873c160287"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), false, true, false, false, false, false, 2 },
            { new Guid("dfa64e93-13ed-41bd-8774-bcb1da559c88"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), true, false, false, false, true, true, 3 },
            { new Guid("a08a0d29-cadb-4c3a-8fbf-0850d54484b6"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), true, false, false, false, false, false, 4 },
            { new Guid("0a439673-fc5d-4f6e-96e7-13277aeffced"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, false, false, false, false, false, 1 },
            { new Guid("c4ecf31f-7e4d-44a6-870a-b497d16b2765"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, true, false, true, false, false, 2 },
            { new Guid("8a566abc-bb9e-447b-b89f-6eb69cc0dbdc"), true, true, true, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, false, false, false, true, true, 3 },
            { new Guid("327ae01d-bdac-40e5-818c-03866fc9e3b8"), true, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), true, false, false, false, true, true, 4 },
            { new Guid("8646ed3a-0c23-4859-a223-118caee8f12f"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), true, false, false, false, false, false, 5 },
            { new Guid("81970879-2dca-4798-9aad-e3e51d2558c6"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), false, false, false, false, false, false, 1 },
            { new Guid("c5448e7f-4649-40b3-a210-0a8803d8d748"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), false, true, false, false, false, false, 2 },
            { new Guid("3ffdad55-bacf-43ca-bcb9-246cb40ca5e7"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), true, false, false, false, true, true, 3 },
            { new Guid("32146221-f4b1-47ed-aba4-5428f520b510"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), true, false, false, false, false, false, 4 },
            { new Guid("628827d6-c23c-4a57-a8e3-fb1cbcb29291"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), false, false, false, false, false, false, 1 },
            { new Guid("b9d901a2-84a3-4d4c-880e-2a77d9e3f85a"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), false, true, false, false, false, false, 2 },
            { new Guid("c0a31fb6-75ed-462e-b14f-19457b7538af"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), true, false, false, false, true, true, 3 },
            { new Guid("23d99898-5403-4820-8171-07f4886b62c5"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), true, false, false, false, false, false, 4 },
            { new Guid("65ce370d-8514-46a7-9637-166d28958011"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), false, false, false, false, false, false, 1 },
            { new Guid("b698f60b-3723-4be6-9851-f0452d5d4ba8"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), false, true, false, false, false, false, 2 },
            { new Guid("fe1e1e71-b3af-4811-a8ce-a8f898889a12"), false, true, true, new Guid("a4b42384-ff73-455e-a5c2-0f8fb500ed61"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), false, false, false, false, false, true, 3 },
            { new Guid("80549705-4dbb-4377-b6b5-635225c4e4eb"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), true, false, false, false, true, true, 4 },
            { new Guid("0040b162-61d9-498f-bed1-870821dc46b1"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), true, false, false, false, false, false, 5 },
            { new Guid("a5bb21c5-9cd1-401f-9753-f2b61fb0962d"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), false, false, false, false, false, false, 1 },
            { new Guid("4e1d9db7-05e3-4248-a97f-9304495085b9"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), false, true, false, false, false, false, 2 },
            { new Guid("21f5c8c1-bdf1-4669-9b86-a77fcbdad9d9"), true, true, true, new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), false, false, false, false, true, true, 3 },
            { new Guid("2f91c74e-1236-425a-8042-bdc464e44b5d"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), false, false, false, false, true, true, 4 },
            { new Guid("204ca30e-44fb-48d1-b083-45afebbf621b"), false, true, true, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), true, false, false, false, true, true, 5 },
            { new Guid("e07e6e6f-d87e-402f-987b-05bda9742c6a"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), true, false, false, false, false, false, 6 },
            { new Guid("25b091a3-1b89-417d-81cd-dfb8e7ccd9fc"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), false, false, false, false, false, false, 1 },
            { new Guid("decbd855-f2ac-4755-89ca-c8f3ca544661"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), false, true, false, false, false, false, 2 },
            { new Guid("e408bb6d-0602-46dd-acad-b9a4eb1465ce"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), true, false, false, false, true, true, 3 },
            { new Guid("b41c6030-8e56-4126-ad23-52216eb23ffa"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), true, false, false, false, false, false, 4 },
            { new Guid("e8ecf646-440b-425b-8964-d71e085a8f32"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, false, false, false, false, false, 1 },
            { new Guid("5deca531-f4dd-462d-be43-d639df4f3c3c"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, true, false, false, false, false, 2 },
            { new Guid("9cbf5303-331c-48de-9a58-9d6789ed8746"), true, true, true, new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, false, false, false, false, false, 3 },
            { new Guid("9853f953-9bd0-45f4-a8c6-7c1b4245bb7c"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), false, false, false, false, true, true, 4 },
            { new Guid("18a1cff6-e3b8-4c9d-a475-d2ceb0ee4062"), false, true, true, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), true, false, false, false, true, true, 5 },
            { new Guid("81562262-1746-4776-b21b-b28d642b1630"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), true, false, false, false, false, false, 6 },
            { new Guid("e98c1732-91d2-42cb-a1d4-2e741ca6d00d"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, false, false, false, false, false, 1 },
            { new Guid("4d490251-39d7-4dc1-9b7a-b379b0b65d2d"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, true, true, false, false, false, 2 },
            { new Guid("a7c522c1-9c0f-4964-b38f-ce1e47831632"), true, true, true, new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, true, true, false, false, false, 3 },
            { new Guid("773c900d-85c1-4389-bc7f-54637dd0e183"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), true, false, false, false, true, true, 4 },
            { new Guid("b6c88e6f-3176-4f4e-9668-a092a4cdad43"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), true, false, false, false, false, false, 5 },
            { new Guid("7dfac735-cfd8-4ea3-985c-c2d8d9067e7c"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), false, false, false, false, false, false, 1 },
            { new Guid("f557dc8a-bc0c-4bea-bf05-5f1d220d53fd"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), false, true, false, false, false, false, 2 },
            { new Guid("be6af2e7-e78e-43f0-8fde-9475af062248"), false, true, false, new Guid("df32f3cb-add2-43f0-9196-f2e8e098721d"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), false, false, false, false, true, true, 3 },
            { new Guid("2be47420-4a45-45d8-8749-b4491bd36b70"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), true, false, false, false, true, true, 4 },
            { new Guid("d7ff7c16-420e-430c-9d5f-ca478c3097eb"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), true, false, false, false, false, false, 5 },
            { new Guid("3e86a9bd-cec1-4717-b3f7-e46670290390"), true, true, true, new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), false, false, false, false, false, false, 1 },
            { new Guid("628a9c15-527d-4ff0-9102-99e69eebc110"), true, true, true, new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), false, true, false, false, false, false, 2 },
            { new Guid("6d44f878-b2da-4a21-bd45-6e43dbdd912b"), false, true, true, new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), true, false, false, false, true, true, 3 },
            { new Guid("efbf0a12-7173-41ac-81b9-c2c80f2c0e49"), false, false, false, new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), true, false, false, false, false, false, 4 },
        });
        // Twelve document types. Code is the short form of each Description. OperationTypeCode
        // groups them, and several share one: AS and SI both use stockInitial, while OP and LP
        // both use productionOrder. AffectsStock is false only for EC and RF. In the mappings
        // above, OP and LP place confirmed after finished and mark confirmed, not finished, as
        // IsFinal. Their finished rows still have MovesStockIn and MovesStockOut set.
        migrationBuilder.InsertData("DocumentTypes", ["Id", "AffectsStock", "Code", "Description", "OperationTypeCode"], new object[,]
        {
            { new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), true, "AS", "Ajuste de Stock", "stockInitial" },
            { new Guid("e2317d70-68fd-4f8c-99bc-98e16a0fbb7c"), true, "DF", "Devolução ao Fornecedor", "input" },
            { new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), false, "EC", "Encomenda de Cliente", "input" },
            { new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), true, "EX", "Expediçao", "input" },
            { new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), true, "GR", "Guia de Recolha", "wasteOutput" },
            { new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), true, "GT", "Guia de Transporte", "movement" },
            { new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), true, "MS", "Movimento Interno", "output" },
            { new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), true, "OP", "Ordem de Produção", "productionOrder" },
            { new Guid("add1af03-7a38-44dd-834f-29b1104c6f14"), true, "LP", "Lote de Produção", "productionOrder" },
            { new Guid("4764d6a9-0999-444c-848a-c75010728f35"), false, "RF", "Requisição a Fornecedor", "purchaseOrder" },
            { new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), true, "RM", "Recepção de Mercadorias", "purchaseOrder" },
            { new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), true, "SI", "Stock Inicial", "stockInitial" },
        });
        // Two defect rows, dirty and cracked, with Portuguese names. Products has an EggDefectId
        // column that can hold these Ids.
        migrationBuilder.InsertData("EggDefects", ["Id", "Code", "Name"], new object[,]
        {
            { new Guid("e1db501f-b7e3-4808-924c-8096d470dbae"), "dirty", "Sujo" },
            { new Guid("80eff9a3-9edf-44f0-9951-5e8c4b2ed277"), "cracked", "Fissurado" },
        });
        // A single grader type with the code moba. EggGraders.EggGraderTypeId holds Ids from this
        // table.
        migrationBuilder.InsertData("EggGraderTypes", ["Id", "Code", "Name"], new object[,]
        {
            { new Guid("fea8f5cc-c27b-4ea9-8a86-68d7ed0812e9"), "moba", "Moba" },
        });
        // Grades A and B, with Code and Name equal. Products.EggGradeId holds Ids from this table.
        migrationBuilder.InsertData("EggGrades", ["Id", "Code", "Name"], new object[,]
        {
            { new Guid("00810bea-164e-4f81-ab39-ace600a7876a"), "A", "A" },
            { new Guid("63a469b5-ddc9-4625-bbf2-8183dac9dd02"), "B", "B" },
        });
        // Unlike the other Code columns, EggProductionSystems.Code is declared typeof(int), so
        // these rows store 0 to 3 as numbers beside their Portuguese names. Lots, Products,
        // ProductionBatches, ProductionRunSupplies and TradeLots each carry an
        // EggProductionSystemId column for these rows.
        migrationBuilder.InsertData("EggProductionSystems", ["Id", "Code", "Name"], new object[,]
        {
            { new Guid("22d00a39-55a7-40c9-9b3d-725ee3cc0e26"), 0, "Biológico" },
            { new Guid("0bd5ca39-2d49-4a13-a272-00b17d92e2d2"), 1, "Ar Livre" },
            { new Guid("0b895690-9c81-48ea-a8c0-8209c86b3baa"), 2, "Solo" },
            { new Guid("1ff59cca-cda7-49c8-aad9-bceb0e667323"), 3, "Gaiolas Melhoradas" },
        });
        // Four weight bands that meet end to end: S runs from 0 to 53, M from 53 to 63, L from 63
        // to 73, and XL from 73 with no upper bound. MaxWeight is declared decimal?, so XL stores
        // null there, while MinWeight is NOT NULL. Both columns get precision 18 and scale 6 from
        // Table. These rows alone do not settle whether a weight equal to a shared bound belongs
        // to the lower or the upper band.
        migrationBuilder.InsertData("EggSizes", ["Id", "Code", "MaxWeight", "MinWeight", "Name"], new object[,]
        {
            { new Guid("3b977cc0-9196-4b79-91f7-bf2ddf70b290"), "S", 53.0m, 0.0m, "Pequeno" },
            { new Guid("09c7dd48-541f-4172-b4b9-d6a42c5b5f0b"), "M", 63.0m, 53.0m, "Médio" },
            { new Guid("d617c125-032b-4c5e-b25d-15ed69346c68"), "L", 73.0m, 63.0m, "Grande" },
            { new Guid("50022f69-ad05-428a-8db4-7a474164bbf0"), "XL", null, 73.0m, "Gigante" },
        });
        // Two system locations, IN_TRANSIT and PRODUCTION. Both are active and virtual and both
        // use TypeId 12f4180f-…, the warehouse row inserted into LocationTypes just after.
        // IN_TRANSIT has IsTransit set and PRODUCTION has IsProduction set. The unused text
        // columns are given as empty strings, while CountryId and ParentId are left out and stay
        // null. Inserting before LocationTypes works because TypeId has no key in this migration.
        migrationBuilder.InsertData("Locations", ["Id", "Address", "CanReceiveEggs", "CanStoreFinishedProducts", "CanSupplyProductionComponents", "City", "Code", "EggProducerCode", "Gln", "Active", "IsProduction", "IsTransit", "IsVirtual", "Name", "PackingCentreCode", "PostalCode", "TypeId"], new object[,]
        {
            { new Guid("6778b24d-aea8-441f-ba27-ca71d89c328c"), "", true, true, true, "", "IN_TRANSIT", "", "", true, false, true, true, "Em Transito", "", "", new Guid("12f4180f-9b24-4907-a56e-e5497ac639ce") },
            { new Guid("cf23bb1b-da20-4031-9cca-6b95a7a713a6"), "", true, true, true, "", "PRODUCTION", "", "", true, true, false, true, "Produção", "", "", new Guid("12f4180f-9b24-4907-a56e-e5497ac639ce") },
        });
        // Four location types, each with IsSystem set. Only warehouse has HasStock set, only
        // building has IsRoot set and only egg_production_site has ProducesEggs set. The warehouse
        // Id is the TypeId used by both Locations rows above.
        migrationBuilder.InsertData("LocationTypes", ["Id", "Code", "HasStock", "IsRoot", "IsSystem", "Name", "ProducesEggs"], new object[,]
        {
            { new Guid("ae222cbf-c144-4373-9b67-51c41f2075cf"), "building", false, true, true, "Edifício", false },
            { new Guid("9613b1fc-9e46-499d-abf7-f6aa7f4e16da"), "egg_production_site", false, false, true, "Pavilhão Ovos", true },
            { new Guid("1ffe4ebb-001e-4f62-84ae-466665ff6620"), "packing_centre", false, false, true, "Centro de Classificação", false },
            { new Guid("12f4180f-9b24-4907-a56e-e5497ac639ce"), "warehouse", true, false, true, "Armazém Stock", false },
        });
        // For each lot attribute, a lot type says whether lots of that type must carry it, may
        // carry it or do not use it, using the strings required, optional and none. Lots and
        // Products have string columns with the same Requirement names. For example,
        // finishedProduct requires a best-before date, a producer code, a production system and a
        // production date, but uses no lay date. custom sets none for every attribute.
        migrationBuilder.InsertData("LotTypes", ["Id", "BestBeforeDateRequirement", "Code", "EggProducerCodeRequirement", "EggProductionSystemRequirement", "LayDateRequirement", "Name", "ProductionDateRequirement"], new object[,]
        {
            { new Guid("9706615d-226d-42dc-a9a5-e7ebf0ab2585"), "none", "rawegg", "required", "required", "required", "Ovo Fresco", "none" },
            { new Guid("8275a595-2235-4c94-9874-7934f06525c3"), "none", "industry", "required", "required", "optional", "Ovo Industria", "optional" },
            { new Guid("5f7ad4ce-96f0-4701-801b-543611bfd6ec"), "required", "finishedProduct", "required", "required", "none", "Produção", "required" },
            { new Guid("d9128417-bef5-4499-96eb-c0cb86203782"), "none", "custom", "none", "none", "none", "Personalizado", "none" },
        });
        // A single unit, UN, with Factor 1 and UomType global. BaseUomId and CategoryId are left
        // out and stay null. The UOMId keys of DocumentLineAllocations and
        // PackagingMaterialAllocations point at this table.
        migrationBuilder.InsertData("UOM", ["Id", "Code", "Factor", "Name", "UomType"], new object[,]
        {
            { new Guid("cdee3bec-bb26-4c80-9ae8-435c86f2555f"), "UN", 1m, "Unidade", "global" },
        });
        // Six product types, each tied to a lot type by LotTypeId. rawegg and eggs both use the
        // rawegg lot type and finishedproduct uses finishedProduct. packagingmaterial, consumable
        // and other all share custom. Those Ids are the LotTypes rows inserted just above.
        migrationBuilder.InsertData("ProductTypes", ["Id", "Code", "LotTypeId", "Name"], new object[,]
        {
            { new Guid("0180263b-94ca-44c7-85f1-af1890782e62"), "rawegg", new Guid("9706615d-226d-42dc-a9a5-e7ebf0ab2585"), "Ovo Fresco" },
            { new Guid("8af6e5e7-4258-42f0-9c67-4482518079d1"), "eggs", new Guid("9706615d-226d-42dc-a9a5-e7ebf0ab2585"), "Ovos" },
            { new Guid("2e18a284-7d78-412f-b5a1-35433b4101a3"), "finishedproduct", new Guid("5f7ad4ce-96f0-4701-801b-543611bfd6ec"), "Produto Acabado" },
            { new Guid("168d0edb-1e4d-47c1-b6cb-9cc76838eec3"), "packagingmaterial", new Guid("d9128417-bef5-4499-96eb-c0cb86203782"), "Material de Embalagem" },
            { new Guid("3f2bc49f-006e-4e8e-a2f7-a600417f2c07"), "consumable", new Guid("d9128417-bef5-4499-96eb-c0cb86203782"), "Consumível" },
            { new Guid("c61fd464-a81e-41a7-acf5-726619e7c56f"), "other", new Guid("d9128417-bef5-4499-96eb-c0cb86203782"), "Outro" },
        });
        // Four run statuses. IsActive is false only for finished.
        migrationBuilder.InsertData("ProductionRunStatuses", ["Id", "Code", "IsActive", "Name"], new object[,]
        {
            { new Guid("47af2dc7-927f-486a-9c40-0f040eb23c46"), "stopped", true, "Parado" },
            { new Guid("5b0c2f7e-3d51-4a8e-9f0a-1c2d3e4f5a61"), "draft", true, "Rascunho" },
            { new Guid("6c1d3a8f-4e62-4b9f-8a1b-2d3e4f5a6b72"), "inProgress", true, "Em Progresso" },
            { new Guid("7d2e4b90-5f73-4ca0-9b2c-3e4f5a6b7c83"), "finished", false, "Finalizado" },
        });
        // Two supply statuses, active and waiting.
        // ProductionRunSupplies.ProductionRunSupplyStatusId holds Ids from this table.
        migrationBuilder.InsertData("ProductionRunSupplyStatuses", ["Id", "Code", "Name"], new object[,]
        {
            { new Guid("43695911-35ec-497d-9bfe-2089bf768ae6"), "active", "Ativo" },
            { new Guid("8e3f5ca1-6084-4db1-8c3d-4f5a6b7c8d94"), "waiting", "Em Espera" },
        });
        // Five production states, each with a display colour written as a hex RGB string. stopped
        // and paused share #6C757D. ProductionRunProducts.ProductionStateId holds Ids from this
        // table.
        migrationBuilder.InsertData("ProductionStates", ["Id", "Code", "Color", "Name"], new object[,]
        {
            { new Guid("8536e131-0c24-40bd-84a4-2e6fd70246bc"), "stopped", "#6C757D", "Parado" },
            { new Guid("8c5f1415-fd8c-41bf-afb4-01ab19cd724b"), "draft", "#A0AEC0", "Rascunho" },
            { new Guid("181ea5e8-6161-449d-abd2-e92a87bf876d"), "confirmed", "#1976D2", "Confirmado" },
            { new Guid("fb27836c-0f0d-4be2-a23e-8f85db834cca"), "paused", "#6C757D", "Pausado" },
            { new Guid("9f406db2-7195-4ec2-9d4e-5a6b7c8d9ea5"), "inProgress", "#2E7D32", "Em Produção" },
        });
        // Four terminal screens, all active: one for production and three for its confirmation,
        // replenishment and byproduct steps.
        migrationBuilder.InsertData("TerminalScreens", ["Id", "Code", "IsActive", "Name"], new object[,]
        {
            { new Guid("50e3dfea-b4c4-4480-a2ff-922a7cb7081d"), "production", true, "Produção" },
            { new Guid("fe306012-55e3-4aa2-85d6-9a72201883dc"), "productionConfirmation", true, "Produção - Confirmação" },
            { new Guid("20b3325d-fdc5-4976-bdb5-b9374d44ef1e"), "productionReplenishments", true, "Produção - Reposições" },
            { new Guid("aaaee241-3937-42fb-859c-6a76d7e5e3c1"), "productionByproducts", true, "Produção - Subprodutos" },
        });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Keys are dropped first because SQL Server will not drop a table that a foreign key still
        // references, and AtivityStatuses, ProductPackagingTypes and UOM are all referenced. The
        // five entries are the only keys Up adds, so once this loop ends no table is referenced by
        // another.
        foreach (var (name, table, _, _) in ForeignKeys)
        {
            // DropForeignKey needs only the key name and the table that holds it, so the column
            // and principal parts of each entry are discarded here.
            migrationBuilder.DropForeignKey(name, table);
        }

        // Tables are dropped in the reverse of creation order. Dropping a table also removes its
        // primary key, its indexes and the rows Up inserted into it, so Down has no DropIndex or
        // DeleteData calls.
        foreach (var (name, _) in Tables.Reverse())
        {
            // Each call emits a plain DROP TABLE, which fails if the table is absent. Down
            // therefore expects every table Up created to still exist.
            migrationBuilder.DropTable(name);
        }
    }

    /// <summary>
    /// A table keyed by Id. Its non-nullable columns take the default that EF gives a non-nullable column added to a
    /// filled table, as the lost migrations added most of them: the later migrations' inserts leave them out.
    /// </summary>
    private static void Table(MigrationBuilder migrationBuilder, string name, (string Name, Type Type)[] columns)
    {
        // Builds the operation directly rather than calling migrationBuilder.CreateTable, whose
        // columns come from a lambda, so the column list here can come from data. The primary key
        // is always the single Id column, named PK_{name}, for example PK_BOMLines.
        var table = new CreateTableOperation
        {
            Name = name,
            PrimaryKey = new AddPrimaryKeyOperation { Name = $"PK_{name}", Table = name, Columns = ["Id"] }
        };
        // A table that lists CreatedAt is taken to supply its own audit columns and gets nothing
        // from Audit. Example: ProductionRunProductBatches lists CreatedAt, IsDeleted and
        // UpdatedAt, so it ends up without CreatedByUserId and UpdatedByUserId. BOMLines lists
        // none of these and gets all five.
        var audit = columns.Any(c => c.Name == "CreatedAt") ? [] : Audit;
        // Columns are added as Id first, then the listed columns in their written order, then any
        // audit columns, and the table is created with them in that order. A table with an empty
        // list, such as UOMCategory, ends with Id plus the five audit columns. Names must be
        // unique within a table. A list that repeated a column, or named an audit column other
        // than CreatedAt without naming CreatedAt, would make the CREATE TABLE fail on a duplicate
        // column.
        foreach (var (column, type) in columns.Prepend(("Id", typeof(Guid))).Concat(audit))
        {
            // Unwraps Nullable<T> so the column gets its base type. typeof(Guid?) gives Guid and
            // typeof(decimal) stays decimal. string and byte[] are not Nullable<T>, so they pass
            // through unchanged.
            var clrType = Nullable.GetUnderlyingType(type) ?? type;
            // A column is nullable when its type is a reference type or was declared as
            // Nullable<T>; after unwrapping, the check clrType != type detects the second case. Id
            // is never nullable because it is the key. Tracing three cases: string gives true,
            // Guid? gives Guid != Guid? and so true, and bool gives false.
            var isNullable = column != "Id" && (!clrType.IsValueType || clrType != type);
            // Each non-nullable column other than Id gets a default equal to the CLR default of
            // its type, made by Activator.CreateInstance. That is false for bool, zero for int,
            // long, ulong and decimal, default(DateTime) for DateTime, and default(Guid) for a
            // Guid column such as ActivityStatusId. Nullable columns and Id get no default. Every
            // decimal column, nullable or not, gets precision 18 and scale 6, so a value like
            // 53.0m in EggSizes is stored as decimal(18,6). Other types take the provider's usual
            // mapping.
            table.Columns.Add(new AddColumnOperation
            {
                Name = column,
                Table = name,
                ClrType = clrType,
                IsNullable = isNullable,
                DefaultValue = isNullable || column == "Id" ? null : Activator.CreateInstance(clrType),
                Precision = clrType == typeof(decimal) ? 18 : null,
                Scale = clrType == typeof(decimal) ? 6 : null
            });
        }
        // Appending here places the operation after everything already queued on the builder. This
        // is why the loop in Up must finish before the index and key calls that depend on these
        // tables.
        migrationBuilder.Operations.Add(table);
    }
}
