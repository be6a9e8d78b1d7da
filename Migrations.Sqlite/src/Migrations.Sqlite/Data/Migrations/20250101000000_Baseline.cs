/*
 * Builds the starting schema and reference data in one Up. It creates fifty-five tables through
 * Table, each with a Guid Id primary key, the given columns and the five audit columns. It then
 * adds four single-column indexes and inserts fixed seed rows for the country, location, egg,
 * document, unit, lot, product, production and terminal-screen lookups. Up creates no foreign
 * keys, so every column ending in Id is a plain column and the order of the inserts is not
 * constrained. Down drops the tables in exactly the reverse of the order Up creates them.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <summary>
/// The tables, keys and seed rows that the first migrations (before 2025-04-04, not in the repository) created:
/// the state the migrations after it start from.
/// </summary>
[DbContext(typeof(AppDbContext))]
[Migration("20250101000000_Baseline")]
public partial class Baseline : Migration
{
    /// <summary>
    /// These five columns are appended after the given columns of every table that Table builds, so
    /// each table ends with them. Table's nullability rule makes CreatedByUserId and
    /// UpdatedByUserId nullable and CreatedAt, UpdatedAt and IsDeleted NOT NULL. That is why every
    /// seed insert below supplies those three values and leaves the two user ids NULL.
    /// </summary>
    private static readonly (string Name, Type Type)[] Audit =
        [("CreatedAt", typeof(DateTime)), ("CreatedByUserId", typeof(Guid?)), ("UpdatedAt", typeof(DateTime)), ("UpdatedByUserId", typeof(Guid?)), ("IsDeleted", typeof(bool))];

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Countries gets ten columns: Id, the four given strings, then the five audit columns. All
        // four strings are nullable, because Table makes every string column nullable, so only Id
        // and the three non-null audit values must be given on insert.
        Table(migrationBuilder, "Countries", ("Name", typeof(string)), ("Iso2", typeof(string)), ("Iso3", typeof(string)), ("IsoNum", typeof(string)));
        // Every given column here is a string or a Guid?, so all seven are nullable. CountryId is
        // a plain column, since Up adds no foreign key to Countries. With Id and the audit
        // columns, the table has thirteen columns.
        Table(migrationBuilder, "Companies", ("Name", typeof(string)), ("Nif", typeof(string)), ("Address", typeof(string)), ("City", typeof(string)), ("PostalCode", typeof(string)), ("CountryId", typeof(Guid?)), ("GS1Prefix", typeof(string)));
        // IsActive is a plain bool, so it is NOT NULL with no default, and any insert into Users
        // must supply it. PasswordHash is a nullable string, like Username and Name.
        Table(migrationBuilder, "Users", ("Username", typeof(string)), ("Name", typeof(string)), ("PasswordHash", typeof(string)), ("IsActive", typeof(bool)));
        // UserId is declared Guid? and is therefore nullable, and no constraint ties it to a Users
        // row. IsActive follows the same NOT NULL rule as in Users.
        Table(migrationBuilder, "Employees", ("Code", typeof(string)), ("Name", typeof(string)), ("IsActive", typeof(bool)), ("UserId", typeof(Guid?)));
        // Three given columns plus Id and the audit columns make nine, and IsActive is the only
        // given column that is NOT NULL. Up inserts no Series rows.
        Table(migrationBuilder, "Series", ("Code", typeof(string)), ("Name", typeof(string)), ("IsActive", typeof(bool)));
        // All four flags are non-null bools with no default, so each LocationTypes seed row below
        // names every one of them. For example, the warehouse row sets IsSystem and HasStock true
        // and IsRoot and ProducesEggs false.
        Table(migrationBuilder, "LocationTypes", ("Code", typeof(string)), ("Name", typeof(string)), ("IsSystem", typeof(bool)), ("HasStock", typeof(bool)), ("IsRoot", typeof(bool)), ("ProducesEggs", typeof(bool)));
        // Eleven given columns plus Id and the audit columns make seventeen. Active and
        // CanStoreFinishedProducts are the only NOT NULL given columns. ParentId, TypeId and
        // CountryId are nullable Guids that refer to other rows by value only.
        Table(migrationBuilder, "Locations", ("Code", typeof(string)), ("Name", typeof(string)), ("ParentId", typeof(Guid?)), ("TypeId", typeof(Guid?)), ("Active", typeof(bool)), ("Address", typeof(string)), ("City", typeof(string)), ("PostalCode", typeof(string)), ("CountryId", typeof(Guid?)), ("EggProducerCode", typeof(string)), ("CanStoreFinishedProducts", typeof(bool)));
        // Only Code and Name are given, both nullable strings, so the table has seven columns. Up
        // inserts no TerminalTypes rows.
        Table(migrationBuilder, "TerminalTypes", ("Code", typeof(string)), ("Name", typeof(string)));
        // IsActive is NOT NULL, so the single TerminalScreens seed row below sets it, to false.
        Table(migrationBuilder, "TerminalScreens", ("Code", typeof(string)), ("Name", typeof(string)), ("IsActive", typeof(bool)));
        // DocumentNumCopies and LabelNumCopies are plain ints and therefore NOT NULL, like
        // IsActive, while the printer and report columns are nullable strings. LabelPrinter,
        // LabelReport and LabelNumCopies are the columns that
        // RenameLabelFieldsToPalletLabelFieldsInTerminal gives PalletLabel names. The table has
        // nineteen columns in all.
        Table(migrationBuilder, "Terminals", ("Code", typeof(string)), ("Name", typeof(string)), ("IsActive", typeof(bool)), ("LocationId", typeof(Guid?)), ("TerminalTypeId", typeof(Guid?)), ("TerminalTemplateId", typeof(Guid?)), ("SeriesId", typeof(Guid?)), ("DocumentPrinter", typeof(string)), ("DocumentReport", typeof(string)), ("DocumentNumCopies", typeof(int)), ("LabelPrinter", typeof(string)), ("LabelReport", typeof(string)), ("LabelNumCopies", typeof(int)));
        // Three Guid? columns are nullable, and NumCopies is the only NOT NULL given column. None
        // of the four indexes made after the tables covers this table.
        Table(migrationBuilder, "TerminalDocumentTemplateRules", ("TerminalId", typeof(Guid?)), ("DocumentTypeId", typeof(Guid?)), ("ReportFileId", typeof(Guid?)), ("NumCopies", typeof(int)));
        // Only Code and Name are given, making seven columns. The single seed row comes from the
        // EggGraderTypes InsertData below.
        Table(migrationBuilder, "EggGraderTypes", ("Code", typeof(string)), ("Name", typeof(string)));
        // NumTracks and NumLanes are NOT NULL ints, while MachineNumber, ImportPath and ExportPath
        // are nullable strings. LocationId gets one of the four indexes created once all tables
        // exist.
        Table(migrationBuilder, "EggGraders", ("Code", typeof(string)), ("Name", typeof(string)), ("EggGraderTypeId", typeof(Guid?)), ("LocationId", typeof(Guid?)), ("NumTracks", typeof(int)), ("NumLanes", typeof(int)), ("MachineNumber", typeof(string)), ("ImportPath", typeof(string)), ("ExportPath", typeof(string)));
        // Both given columns are nullable, so a row needs only Id and the three non-null audit
        // values.
        Table(migrationBuilder, "EggGraderProductMappings", ("EggGraderProductCode", typeof(string)), ("ProductId", typeof(Guid?)));
        // Unlike the other lookup tables, Code is an int here and so NOT NULL. The seed rows give
        // it the values 0 to 3.
        Table(migrationBuilder, "EggProductionSystems", ("Code", typeof(int)), ("Name", typeof(string)));
        // Code and Name are nullable strings, making seven columns. The rows S, M, L and XL are
        // inserted below.
        Table(migrationBuilder, "EggSizes", ("Code", typeof(string)), ("Name", typeof(string)));
        // Same shape as EggSizes: seven columns, seeded below with codes A and B.
        Table(migrationBuilder, "EggGrades", ("Code", typeof(string)), ("Name", typeof(string)));
        // Created with the same seven-column lookup shape, but Up inserts no rows into it.
        Table(migrationBuilder, "StockTrackingTypes", ("Code", typeof(string)), ("Name", typeof(string)));
        // No column list is passed, yet Table still adds Id and the five audit columns, so the
        // table has exactly six columns.
        Table(migrationBuilder, "UOMCategory");
        // CategoryId already nullable, as MakeCategoryIdNullableInUOM leaves it: SQLite cannot change a column in place
        // (so too Terminals.LocationId and HandlingUnits.SeriesId, which MakeLocationIdNullableInTerminal and
        // MakeSeriesIdNullableInHandlingUnit make nullable).
        Table(migrationBuilder, "UOM", ("Code", typeof(string)), ("Name", typeof(string)), ("Factor", typeof(decimal)), ("CategoryId", typeof(Guid?)));
        // Seven columns. It is seeded below with three rows keyed by fixed Guids.
        Table(migrationBuilder, "LotTypes", ("Code", typeof(string)), ("Name", typeof(string)));
        // Same seven-column shape. The six ProductTypes seed rows below use codes such as rawegg
        // and packagingmaterial.
        Table(migrationBuilder, "ProductTypes", ("Code", typeof(string)), ("Name", typeof(string)));
        // Created with Code and Name only, and left empty: Up inserts no ProductCategories rows.
        Table(migrationBuilder, "ProductCategories", ("Code", typeof(string)), ("Name", typeof(string)));
        // The table holds only Id and the audit columns, six in all. Products and BOMs each carry
        // a NOT NULL ActivityStatusId, both indexed below, but no foreign key ties them to this
        // table.
        Table(migrationBuilder, "AtivityStatuses");
        // ActivityStatusId is declared Guid, not Guid?, so it is NOT NULL with no default and
        // every Products insert must give it. The other eight Id-suffixed columns are nullable.
        // The table has nineteen columns, and Up seeds no products.
        Table(migrationBuilder, "Products", ("Code", typeof(string)), ("Name", typeof(string)), ("GTIN", typeof(string)), ("IsActive", typeof(bool)), ("ProductTypeId", typeof(Guid?)), ("ProductCategoryId", typeof(Guid?)), ("UOMId", typeof(Guid?)), ("EggProductionSystemId", typeof(Guid?)), ("EggGradeId", typeof(Guid?)), ("EggSizeId", typeof(Guid?)), ("EggDefectId", typeof(Guid?)), ("StockTrackingTypeId", typeof(Guid?)), ("ActivityStatusId", typeof(Guid)));
        // Quantity is a decimal, so Table makes it NOT NULL with precision 18 and scale 6.
        // ProductId, Name and GTIN are nullable.
        Table(migrationBuilder, "ProductPackagings", ("ProductId", typeof(Guid?)), ("Name", typeof(string)), ("GTIN", typeof(string)), ("Quantity", typeof(decimal)));
        // The three Guid columns are nullable. Quantity is the only value an insert must add
        // beyond Id and the non-null audit columns.
        Table(migrationBuilder, "ProductPackagingLines", ("ProductPackagingId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("UOMId", typeof(Guid?)), ("Quantity", typeof(decimal)));
        // Two nullable Guids. Like every table here, its key is the Id column alone, and no unique
        // index covers ProductId and EggSizeId together.
        Table(migrationBuilder, "ProductEggSizeMappings", ("ProductId", typeof(Guid?)), ("EggSizeId", typeof(Guid?)));
        // A plain seven-column lookup. Up inserts no HandlingUnitTypes rows.
        Table(migrationBuilder, "HandlingUnitTypes", ("Code", typeof(string)), ("Name", typeof(string)));
        // Quantity is a NOT NULL decimal with precision 18 and scale 6, and IsActive is a NOT NULL
        // bool, while the three ids are nullable. The table name is singular, and Down drops it
        // under that same name.
        Table(migrationBuilder, "ProductHandlingUnitTypeMapping", ("ProductId", typeof(Guid?)), ("HandlingUnitTypeId", typeof(Guid?)), ("UOMId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("IsActive", typeof(bool)));
        // Nif is a nullable string, like Code and Name, and IsActive is the only NOT NULL given
        // column.
        Table(migrationBuilder, "Suppliers", ("Code", typeof(string)), ("Name", typeof(string)), ("Nif", typeof(string)), ("IsActive", typeof(bool)));
        // SupplierId is a nullable Guid. EggProducerCode is a nullable string with the same name
        // and type as the columns on Locations, Lots and DocumentLineAllocations.
        Table(migrationBuilder, "SupplierLayingHouses", ("SupplierId", typeof(Guid?)), ("EggProducerCode", typeof(string)), ("Name", typeof(string)));
        // A link table with two nullable ids, giving eight columns with Id and the audit columns.
        Table(migrationBuilder, "SupplierProductTypes", ("SupplierId", typeof(Guid?)), ("ProductTypeId", typeof(Guid?)));
        // Same two-nullable-id shape as SupplierProductTypes, eight columns in all.
        Table(migrationBuilder, "ProductSuppliers", ("ProductId", typeof(Guid?)), ("SupplierId", typeof(Guid?)));
        // Quantity and FreshEggQuantity are NOT NULL decimals with precision 18 and scale 6.
        // ActivityStatusId is typed Guid like the Products column of that name, so it is NOT NULL,
        // and it is indexed below.
        Table(migrationBuilder, "BOMs", ("ProductId", typeof(Guid?)), ("Code", typeof(string)), ("Name", typeof(string)), ("Quantity", typeof(decimal)), ("FreshEggQuantity", typeof(decimal)), ("ActivityStatusId", typeof(Guid)));
        // ProductQuantity is the only NOT NULL given column, while BOMId, ProductId and UOMId are
        // nullable.
        Table(migrationBuilder, "BOMLines", ("BOMId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("UOMId", typeof(Guid?)), ("ProductQuantity", typeof(decimal)));
        // Code, Name and a nullable PackSpecOperationTypeId, eight columns in all.
        Table(migrationBuilder, "PackSpecs", ("Code", typeof(string)), ("Name", typeof(string)), ("PackSpecOperationTypeId", typeof(Guid?)));
        // Two unit columns, QuantityUOMId and TotalQuantityUOMId, sit beside two NOT NULL
        // decimals, Quantity and TotalQuantity, each with precision 18 and scale 6.
        Table(migrationBuilder, "PackSpecProducts", ("PackSpecId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("QuantityUOMId", typeof(Guid?)), ("TotalQuantityUOMId", typeof(Guid?)), ("Quantity", typeof(decimal)), ("TotalQuantity", typeof(decimal)));
        // Only three decimals are given, all NOT NULL with no defaults, so an insert must supply
        // all three along with Id and the non-null audit values.
        Table(migrationBuilder, "PackSpecMaterials", ("Quantity", typeof(decimal)), ("QuantityPerLayer", typeof(decimal)), ("SeparatorQuantityPerLayer", typeof(decimal)));
        // Address, City, PostalCode and CountryId are the four columns that
        // RemoveAddressFieldsFromCustomer drops. Code, Name and Nif are the given columns that
        // remain.
        Table(migrationBuilder, "Customers", ("Code", typeof(string)), ("Name", typeof(string)), ("Nif", typeof(string)), ("Address", typeof(string)), ("City", typeof(string)), ("PostalCode", typeof(string)), ("CountryId", typeof(Guid?)));
        // EmployeeId and VehicleId are nullable. Drivers is created before Vehicles, which works
        // because no constraint links the two.
        Table(migrationBuilder, "Drivers", ("Name", typeof(string)), ("EmployeeId", typeof(Guid?)), ("VehicleId", typeof(Guid?)));
        // LicensePlate and Name are both nullable strings, making seven columns.
        Table(migrationBuilder, "Vehicles", ("LicensePlate", typeof(string)), ("Name", typeof(string)));
        // This table and DocumentTypes use Description rather than Name for their text column. The
        // status rows inserted below carry codes such as draft, open and canceled.
        Table(migrationBuilder, "DocumentStatuses", ("Code", typeof(string)), ("Description", typeof(string)));
        // AffectsStock is a NOT NULL bool that each DocumentTypes seed row sets. It is false only
        // for the EC and RF rows.
        Table(migrationBuilder, "DocumentTypes", ("Code", typeof(string)), ("Description", typeof(string)), ("AffectsStock", typeof(bool)));
        // Nine NOT NULL bools and a NOT NULL SortOrder int have no defaults, so each mapping seed
        // row below has to give all ten values besides its two ids.
        Table(migrationBuilder, "DocumentTypeDocumentStatusMappings", ("DocumentTypeId", typeof(Guid?)), ("DocumentStatusId", typeof(Guid?)), ("IsInitial", typeof(bool)), ("IsFinal", typeof(bool)), ("AllowEdit", typeof(bool)), ("MovesStockIn", typeof(bool)), ("MovesStockOut", typeof(bool)), ("MovesIncoming", typeof(bool)), ("MovesOutgoing", typeof(bool)), ("CanBeCanceled", typeof(bool)), ("CanBeSelected", typeof(bool)), ("SortOrder", typeof(int)));
        // Date and TotalQuantity are NOT NULL. ProductionQuantity, declared decimal?, is nullable
        // yet still gets precision 18 and scale 6, because Table tests the underlying type.
        // DispatchDate is nullable through DateTime?.
        Table(migrationBuilder, "Documents", ("Code", typeof(string)), ("Number", typeof(int)), ("Date", typeof(DateTime)), ("DocumentTypeId", typeof(Guid?)), ("DocumentStatusId", typeof(Guid?)), ("SeriesId", typeof(Guid?)), ("OriginLocationId", typeof(Guid?)), ("DestinationLocationId", typeof(Guid?)), ("CustomerId", typeof(Guid?)), ("SupplierId", typeof(Guid?)), ("DriverId", typeof(Guid?)), ("VehicleId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("BOMId", typeof(Guid?)), ("TotalQuantity", typeof(decimal)), ("ProductionLot", typeof(string)), ("ProductionQuantity", typeof(decimal?)), ("Notes", typeof(string)), ("CreatedByEmployeeId", typeof(Guid?)), ("DispatchDate", typeof(DateTime?)));
        // LineType is a nullable string. SortOrder and LineNumber are NOT NULL ints, and the five
        // quantity and factor decimals are all NOT NULL with precision 18 and scale 6.
        Table(migrationBuilder, "DocumentLines", ("DocumentId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("UOMId", typeof(Guid?)), ("LineType", typeof(string)), ("OriginDocumentId", typeof(Guid?)), ("OriginDocumentLineId", typeof(Guid?)), ("SortOrder", typeof(int)), ("Quantity", typeof(decimal)), ("UOMFactor", typeof(decimal)), ("BaseQuantity", typeof(decimal)), ("OrderedQuantity", typeof(decimal)), ("OrderedBaseQuantity", typeof(decimal)), ("SSCC", typeof(string)), ("LineNumber", typeof(int)));
        // Nineteen given columns make twenty-five in all. ExpirationDate, LayDate and
        // ProductionDate are DateTime? and so nullable, unlike the audit dates. StockMovementType
        // and StockMovementDirection are nullable strings.
        Table(migrationBuilder, "DocumentLineAllocations", ("DocumentId", typeof(Guid?)), ("DocumentLineId", typeof(Guid?)), ("OriginLocationId", typeof(Guid?)), ("OriginHandlingUnitId", typeof(Guid?)), ("DestinationHandlingUnitId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("LotId", typeof(Guid?)), ("UOMId", typeof(Guid?)), ("HandlingUnitId", typeof(Guid?)), ("DestinationLocationId", typeof(Guid?)), ("StockMovementType", typeof(string)), ("StockMovementDirection", typeof(string)), ("Quantity", typeof(decimal)), ("UOMFactor", typeof(decimal)), ("BaseQuantity", typeof(decimal)), ("EggProducerCode", typeof(string)), ("ExpirationDate", typeof(DateTime?)), ("LayDate", typeof(DateTime?)), ("ProductionDate", typeof(DateTime?)));
        // The same movement columns as DocumentLineAllocations, less DocumentLineId,
        // HandlingUnitId, EggProducerCode and the three dates: thirteen given columns, nineteen in
        // all.
        Table(migrationBuilder, "PackagingMaterialAllocations", ("DocumentId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("LotId", typeof(Guid?)), ("UOMId", typeof(Guid?)), ("OriginLocationId", typeof(Guid?)), ("DestinationLocationId", typeof(Guid?)), ("OriginHandlingUnitId", typeof(Guid?)), ("DestinationHandlingUnitId", typeof(Guid?)), ("StockMovementType", typeof(string)), ("StockMovementDirection", typeof(string)), ("Quantity", typeof(decimal)), ("UOMFactor", typeof(decimal)), ("BaseQuantity", typeof(decimal)));
        // Counter is a NOT NULL int and Date a NOT NULL DateTime. LocationCode and SeriesCode are
        // nullable strings kept beside the nullable LocationId and SeriesId.
        Table(migrationBuilder, "HandlingUnits", ("LabelCode", typeof(string)), ("HandlingUnitTypeId", typeof(Guid?)), ("SeriesId", typeof(Guid?)), ("Counter", typeof(int)), ("Date", typeof(DateTime)), ("LocationCode", typeof(string)), ("SeriesCode", typeof(string)), ("LocationId", typeof(Guid?)));
        // Three NOT NULL decimals and no reference columns, so the table holds only Id, the
        // quantities and the audit columns.
        Table(migrationBuilder, "HandlingUnitProducts", ("Quantity", typeof(decimal)), ("UOMFactor", typeof(decimal)), ("BaseQuantity", typeof(decimal)));
        // SequenceNumber is int? and therefore nullable, unlike the other int columns in this
        // migration. ParentId can name another Lots row, by value only.
        Table(migrationBuilder, "Lots", ("Code", typeof(string)), ("LotTypeId", typeof(Guid?)), ("ProductId", typeof(Guid?)), ("SeriesId", typeof(Guid?)), ("ParentId", typeof(Guid?)), ("EggProductionSystemId", typeof(Guid?)), ("EggProducerCode", typeof(string)), ("LayDate", typeof(DateTime?)), ("ProductionDate", typeof(DateTime?)), ("SequenceNumber", typeof(int?)));
        // Color is a nullable string beside Code and Name. The table is seeded below with one row.
        Table(migrationBuilder, "ProductionStates", ("Code", typeof(string)), ("Name", typeof(string)), ("Color", typeof(string)));
        // StartDateTime is DateTime? and nullable. LotId is indexed below; EggGraderId is not.
        Table(migrationBuilder, "ProductionRuns", ("Code", typeof(string)), ("StartDateTime", typeof(DateTime?)), ("EggGraderId", typeof(Guid?)), ("OriginLocationId", typeof(Guid?)), ("DestinationLocationId", typeof(Guid?)), ("LotId", typeof(Guid?)));
        // The last table Up creates and the first Down drops. Like UOMCategory, it has only Id and
        // the audit columns.
        Table(migrationBuilder, "ProductionRunProductions");
        // The indexes are created only after every table, because the builder runs operations in
        // the order they were added and each index needs its table. None is unique, since
        // CreateIndex defaults to non-unique, and each name follows IX_ plus table plus column.
        migrationBuilder.CreateIndex("IX_EggGraders_LocationId", "EggGraders", "LocationId");
        // Indexes the nullable LotId on ProductionRuns.
        migrationBuilder.CreateIndex("IX_ProductionRuns_LotId", "ProductionRuns", "LotId");
        // Products and BOMs each index ActivityStatusId, the NOT NULL Guid that both tables carry.
        migrationBuilder.CreateIndex("IX_Products_ActivityStatusId", "Products", "ActivityStatusId");
        migrationBuilder.CreateIndex("IX_BOMs_ActivityStatusId", "BOMs", "ActivityStatusId");

        // Each row gives Id, the name, the two- and three-letter codes and the numeric code as
        // text, then CreatedAt and UpdatedAt as DateTime.MinValue and IsDeleted false. The fixed
        // Guids and the fixed timestamp make the seeded rows identical on every database. IsoNum
        // is stored without leading zeros, so the value for Afeganistão is "4".
        migrationBuilder.InsertData("Countries", ["Id", "Name", "Iso2", "Iso3", "IsoNum", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("37aff458-7c8b-4143-a91b-a57f62928ab1"), "Aruba", "AW", "ABW", "533", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d2168998-3bca-4f10-9506-0261ef01fd12"), "Afeganistão", "AF", "AFG", "4", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("553fbce3-d244-40e3-874d-64827df57f90"), "Angola", "AO", "AGO", "24", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("65dc6a3c-1ec8-463a-a397-5923a8f10852"), "Anguilla", "AI", "AIA", "660", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("36763d2f-8436-49c3-8a65-24ad66ff33bf"), "Alândia", "AX", "ALA", "248", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ad94841b-e1b5-4892-b8f2-1b392a7eabd2"), "Albânia", "AL", "ALB", "8", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("13929b10-9225-4822-9ab9-3f3cfd29e946"), "Andorra", "AD", "AND", "20", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("bb048eea-04c8-4c99-b4aa-0de061b947fb"), "EmiradosÁrabesUnidos", "AE", "ARE", "784", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ee597e11-00b4-4ede-b362-4bf43ed965c3"), "Argentina", "AR", "ARG", "32", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8728f495-f374-4e66-aafb-5d0739edfd25"), "Arménia", "AM", "ARM", "51", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8e1bd4f3-996f-4b2e-b964-742cd0cee5d5"), "SamoaAmericana", "AS", "ASM", "16", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("f7047609-af29-4346-9691-9536a37fc39f"), "Antártida", "AQ", "ATA", "10", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("fe6073d3-56d6-47e9-9c95-e8fbc83acffb"), "TerrasAustraiseAntárticasFrancesas", "TF", "ATF", "260", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8b132d50-651d-4993-8833-b02c9b49ffe2"), "AntíguaeBarbuda", "AG", "ATG", "28", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("474dfdab-dcf6-46cd-a066-b5ce0822178e"), "Austrália", "AU", "AUS", "36", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8fc11661-07f2-46ef-8d3b-2267a2b7c0d2"), "Áustria", "AT", "AUT", "40", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("7e9e610b-6651-4838-92f7-19c5fd62e0b9"), "Azerbeijão", "AZ", "AZE", "31", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d3ad9fb1-9176-4a81-b6c4-779a8d62a1c8"), "Burundi", "BI", "BDI", "108", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a0985d45-b603-4174-90f4-593e7030477e"), "Bélgica", "BE", "BEL", "56", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("0d881fd1-e342-432b-811c-8103bb5fb593"), "Benin", "BJ", "BEN", "204", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3d4f8064-824f-4846-b595-fd9f7b0c17b7"), "BurkinaFaso", "BF", "BFA", "854", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a19c2e9e-d117-4528-894d-cd65071ec4cd"), "Bangladesh", "BD", "BGD", "50", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("83bc549f-9c0c-4af0-ac0f-51871cb4830d"), "Bulgária", "BG", "BGR", "100", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6ba27a34-e746-45c1-911b-62a4a070d15c"), "Bahrein", "BH", "BHR", "48", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8c5a6cec-3c87-4009-9665-2dc5f6697106"), "Bahamas", "BS", "BHS", "44", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2172a837-4a13-4f04-a098-e652f6339982"), "BósniaeHerzegovina", "BA", "BIH", "70", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6568920b-96f7-4230-aafb-a9b125459138"), "SãoBartolomeu", "BL", "BLM", "652", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("361d1aab-771f-4e5d-b6b7-1ca93827f18e"), "SantaHelena,AscensãoeTristãodaCunha", "SH", "SHN", "654", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("862ad6f1-5674-41fd-9400-6cec86564c7c"), "Bielorússia", "BY", "BLR", "112", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3c6dda22-7504-4548-acbf-2739ce70a551"), "Belize", "BZ", "BLZ", "84", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c5c03daa-0054-4265-9ee6-e5a4e8300253"), "Bermudas", "BM", "BMU", "60", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e10f52f1-9d81-46ec-992f-cb9bbee18fe4"), "Bolívia", "BO", "BOL", "68", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("bfd2696d-4c06-4470-9ed7-5f5dc3bf7653"), "PaísesBaixosCaribenhos", "BQ", "BES", "535", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("cd46180f-ab32-4e2e-95aa-c0712a4b2859"), "Brasil", "BR", "BRA", "76", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("845758dc-f598-4bc2-966f-add324bf5b34"), "Barbados", "BB", "BRB", "52", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e16c783c-7eab-486a-9598-3fcb2b98f7ae"), "Brunei", "BN", "BRN", "96", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("409f83c3-13e3-4f25-b43e-7b709e58d373"), "Butão", "BT", "BTN", "64", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b405f228-f916-4f32-97b9-1fa42d586f4a"), "IlhaBouvet", "BV", "BVT", "74", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("dbc14ce2-30d4-4234-b6ee-5d46bdd5895a"), "Botswana", "BW", "BWA", "72", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("1e763eb3-e03e-4488-b1de-a93b6c4dd4b0"), "RepúblicaCentro-Africana", "CF", "CAF", "140", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("f810fff6-e0ae-4344-b6d5-17287b0c186a"), "Canadá", "CA", "CAN", "124", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("16551966-440b-4112-a926-2739b3a0b8fc"), "IlhasCocos(Keeling)", "CC", "CCK", "166", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("23520638-c095-4ff8-b1a6-bd13996b6573"), "Suíça", "CH", "CHE", "756", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c4f562b4-6763-4450-96de-7a6ab442ed57"), "Chile", "CL", "CHL", "152", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("15465fde-ef1c-441b-b9a7-58fba4aaa3ea"), "China", "CN", "CHN", "156", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2c50f986-df30-43e8-985f-382d0a7c3ad5"), "CostadoMarfim", "CI", "CIV", "384", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b049239a-0755-4139-964f-9e13b9b07725"), "Camarões", "CM", "CMR", "120", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4ce2e626-b47e-400d-bda0-04ed9b0e8a16"), "RepúblicaDemocráticadoCongo", "CD", "COD", "180", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ad8e1572-43b3-4827-aa5c-579cb5eafaaf"), "Congo", "CG", "COG", "178", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b2f75402-2e34-48e3-a5a2-86caac2cd8f7"), "IlhasCook", "CK", "COK", "184", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("239d9cea-f2ba-45dc-8006-e65aed831308"), "Colômbia", "CO", "COL", "170", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4af61f69-3c20-4a38-a938-6a51c60728b5"), "Comores", "KM", "COM", "174", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("aaf17bcb-b726-4949-8420-8f032fc06021"), "CaboVerde", "CV", "CPV", "132", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e1bc6678-8b9d-4e69-b2a9-aeab02925bdf"), "CostaRica", "CR", "CRI", "188", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("879fdbd0-e402-4683-a32f-5c5c46690eb6"), "Cuba", "CU", "CUB", "192", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d016bf01-e20e-40b5-a064-47974e8644cf"), "ilhadaCuração", "CW", "CUW", "531", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ae9aa8a3-c449-46a1-8935-6074163073c0"), "IlhadoNatal", "CX", "CXR", "162", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("53f34492-b375-4a6b-965d-4095c9c68697"), "IlhasCaimão", "KY", "CYM", "136", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9c81abfd-65d9-452e-8cc2-3fb8c6f5f078"), "Chipre", "CY", "CYP", "196", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("89b05740-ca39-46a2-9128-56215365a005"), "Chéquia", "CZ", "CZE", "203", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("47e62318-5227-4d14-8712-7a54d939f590"), "Alemanha", "DE", "DEU", "276", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3cc69ad2-7b22-4474-bf4a-d9e9037a7746"), "Djibouti", "DJ", "DJI", "262", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a043c95b-25fb-4d78-912c-1a94188938d0"), "Dominica", "DM", "DMA", "212", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d94b7dd0-832f-4318-bbee-05725e6ad0a4"), "Dinamarca", "DK", "DNK", "208", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("977e4a13-a39a-410e-8310-65eb6396abe2"), "RepúblicaDominicana", "DO", "DOM", "214", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ece104de-d49e-4f65-948a-54cd3b0d4e6f"), "Argélia", "DZ", "DZA", "12", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("7a2b81fb-1d58-436c-98d7-6f462317c00e"), "Equador", "EC", "ECU", "218", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("be8ffc3a-eb98-4ed5-b4f8-53e23ea9bffb"), "Egito", "EG", "EGY", "818", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("17939799-a6ae-4ba1-b8b8-7dbcd2e79cd4"), "Eritreia", "ER", "ERI", "232", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e3b24991-b157-4660-8479-b824e6418ed8"), "SaaraOcidental", "EH", "ESH", "732", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("22478c5c-ce38-453d-8b8b-dc7407290cd4"), "Espanha", "ES", "ESP", "724", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("1708cbe4-c670-4ecc-b823-89249ac612b8"), "Estónia", "EE", "EST", "233", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("bd8f9049-0347-41ff-8584-e16abfdda079"), "Etiópia", "ET", "ETH", "231", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("cb4ff8f9-6b86-4078-8700-0a0ddc25707d"), "Finlândia", "FI", "FIN", "246", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4585c2e9-b7de-49ac-8b6b-323202393c45"), "Fiji", "FJ", "FJI", "242", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a9c62197-082c-4214-80f0-a29ba869da0c"), "IlhasMalvinas", "FK", "FLK", "238", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("0250f255-629f-4760-a5da-366255e8d8d8"), "França", "FR", "FRA", "250", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("1bb29b88-6a0a-4e57-b345-4a54f7a6426b"), "IlhasFaroé", "FO", "FRO", "234", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2a022630-998f-40c0-9cb1-c5b2cd3763dc"), "Micronésia", "FM", "FSM", "583", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3ff45f11-1bda-43ff-a130-d7c2ee9c203f"), "Gabão", "GA", "GAB", "266", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("bd905951-cee9-4cf9-a602-84889b5aaa04"), "ReinoUnido", "GB", "GBR", "826", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e1b82a96-559f-48bb-8042-fb19b35989a1"), "Geórgia", "GE", "GEO", "268", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("426f7cff-9d0f-44a3-b755-6b24e1085e31"), "Guernsey", "GG", "GGY", "831", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c8f7ab30-0a92-4420-88b6-7353cf63b2cd"), "Gana", "GH", "GHA", "288", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a079991e-51ee-409d-98c3-b5410f8b7382"), "Gibraltar", "GI", "GIB", "292", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("f340413e-693f-42bc-8a2e-97ddb1d23346"), "Guiné", "GN", "GIN", "324", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("88f803f4-baeb-4541-8d38-7c85698dfc8e"), "Guadalupe", "GP", "GLP", "312", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4d8b3885-a4fc-4c80-a470-ee8debc477ba"), "Gâmbia", "GM", "GMB", "270", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d30be619-c3f8-48d2-887d-62f9cbcdb0e5"), "Guiné-Bissau", "GW", "GNB", "624", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("15880bb5-d480-4e0a-95e0-71701397b6e0"), "GuinéEquatorial", "GQ", "GNQ", "226", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e4abc582-bd58-4266-8b93-081bb2227a48"), "Grécia", "GR", "GRC", "300", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2cc25c5a-9036-4764-8452-cf33d43bbcd3"), "Granada", "GD", "GRD", "308", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("1b8a9380-9a09-46c1-aeb9-9c8df162ff90"), "Gronelândia", "GL", "GRL", "304", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("dcfdaf2c-dafa-47eb-b18f-5ba981c84e0f"), "Guatemala", "GT", "GTM", "320", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e80f4476-cc07-4048-b24e-3dd42ae82fe1"), "GuianaFrancesa", "GF", "GUF", "254", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("f1add2d5-bcd0-47fe-8a77-7100a3957ad7"), "Guam", "GU", "GUM", "316", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8202fbff-d829-45ae-af3c-655328717999"), "Guiana", "GY", "GUY", "328", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d0e6e6e6-89da-4753-93b8-381200c3f722"), "HongKong", "HK", "HKG", "344", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2755b005-9157-425b-85b8-27eacba42bf9"), "IlhaHeardeIlhasMcDonald", "HM", "HMD", "334", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ca74bd2c-a78a-4bf6-a687-442d4cbd1363"), "Honduras", "HN", "HND", "340", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e7fe84e6-8328-4e79-8276-ceeed0d6e7aa"), "Croácia", "HR", "HRV", "191", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("0de8876c-de55-48d1-9067-46c35cd6f66e"), "Haiti", "HT", "HTI", "332", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("95c4dbb0-4724-493a-8332-2ee03b8a2ed1"), "Hungria", "HU", "HUN", "348", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d1fe5b53-6b91-44d1-9d25-1350e577fc4a"), "Indonésia", "ID", "IDN", "360", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("51f8fe6f-dbb7-41ec-8f36-e995beebcc7b"), "IlhadeMan", "IM", "IMN", "833", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("337c14fe-1549-4a3a-9805-4e7c69e2b818"), "Índia", "IN", "IND", "356", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("eb6eab6d-abcd-4cdf-a5ce-f18357a085df"), "TerritórioBritânicodoOceanoÍndico", "IO", "IOT", "86", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("010edc8a-c085-4332-88a0-d39ee3def765"), "Irlanda", "IE", "IRL", "372", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("90bffac1-621a-479c-a723-be6a07dd749e"), "Irão", "IR", "IRN", "364", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("58bb4f2c-2327-4e2b-ac26-27d75d14daac"), "Iraque", "IQ", "IRQ", "368", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8efe0476-d3d6-4d49-8bc9-1739de7c423d"), "Islândia", "IS", "ISL", "352", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b56e7351-775f-4c64-a13d-58b76e6392f0"), "Israel", "IL", "ISR", "376", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("307d6712-460a-48f4-953d-e007700104a8"), "Itália", "IT", "ITA", "380", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c5d684aa-4186-4471-b675-32644fbfbdad"), "Jamaica", "JM", "JAM", "388", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("38a56f60-ffab-4ed8-bac8-dd600d6ce7e6"), "Jersey", "JE", "JEY", "832", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("be5fa901-96f9-427e-99b4-23a8b3d974bb"), "Jordânia", "JO", "JOR", "400", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("7b9aad44-017c-4ee4-a937-58a52e677702"), "Japão", "JP", "JPN", "392", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("28b52944-a2c3-4596-b12b-9979b00a5ec0"), "Cazaquistão", "KZ", "KAZ", "398", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3b56056d-4f9c-41af-9ca4-25f8370f1070"), "Quénia", "KE", "KEN", "404", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d8c3fcff-7b58-4b03-ab4b-2f7a2b6c3e74"), "Quirguistão", "KG", "KGZ", "417", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2565ebf3-4b74-4ca1-98bb-127deb41984c"), "Camboja", "KH", "KHM", "116", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("93b61c73-2887-4232-ac65-2701c6c5f280"), "Kiribati", "KI", "KIR", "296", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8da9a7b6-05d9-4b0f-8346-23aad0afc59a"), "SãoCristóvãoeNevis", "KN", "KNA", "659", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("632efd88-f71b-4906-8af5-aef6e4cc5c80"), "CoreiadoSul", "KR", "KOR", "410", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("85f132c1-ac38-4084-96be-b49000f5ca22"), "Kosovo", "XK", "UNK", "", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2b04e2d4-952c-4878-a7b5-6f55999ec7d4"), "Kuwait", "KW", "KWT", "414", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3983fa16-f7cb-4b1f-bb62-2f67d2263206"), "Laos", "LA", "LAO", "418", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a2e7e39f-a7ee-49e1-a8bc-d06ad14a20e0"), "Líbano", "LB", "LBN", "422", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8857ea4e-b7ae-4b65-8972-4813d1939028"), "Libéria", "LR", "LBR", "430", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9b85285f-0dd6-45e8-8bbb-7d3a88ed78ee"), "Líbia", "LY", "LBY", "434", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2ff8f5ff-3c75-4dec-bf58-72804d7e766e"), "SantaLúcia", "LC", "LCA", "662", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6c74a803-3253-4021-ad7a-aaf0cf65e89f"), "Liechtenstein", "LI", "LIE", "438", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("bdf296a4-e0f7-4fed-8437-b6d7f1824eb6"), "SriLanka", "LK", "LKA", "144", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("5cb8b3f7-3562-4ef6-8e2c-610ecefc1094"), "Lesoto", "LS", "LSO", "426", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8e1f147f-1e96-496f-8a82-b65d4ce57444"), "Lituânia", "LT", "LTU", "440", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("5ddb69c7-ffae-4a27-98bb-e23c71f5342e"), "Luxemburgo", "LU", "LUX", "442", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("fb37f04c-6309-451c-b4bb-a35455c25db3"), "Letónia", "LV", "LVA", "428", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d11583e2-5352-48ba-ac8f-be55400a8b80"), "Macau", "MO", "MAC", "446", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("fc5336fc-56ce-4bc3-94c8-53fcb35ed0d6"), "SãoMartinho", "MF", "MAF", "663", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c91e8ca4-e9aa-448f-8bce-f87749f7020d"), "Marrocos", "MA", "MAR", "504", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("106f0346-f9b9-4ad0-84df-5caadc223c83"), "Mónaco", "MC", "MCO", "492", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("35c472c2-d525-4d53-978d-b4270c655328"), "Moldávia", "MD", "MDA", "498", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("fd2b605a-f082-45c7-9607-2852b991ca52"), "Madagáscar", "MG", "MDG", "450", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b1b321fc-43a9-4311-902d-2f1c3085e3a6"), "Maldivas", "MV", "MDV", "462", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c45f2573-87c6-4312-9e06-55a1f5e80c01"), "México", "MX", "MEX", "484", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("978ae2b5-67b3-4ed0-bbad-bd25d99c7df0"), "IlhasMarshall", "MH", "MHL", "584", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("aa82b960-d6ef-4290-ad61-2435876c4486"), "MacedóniadoNorte", "MK", "MKD", "807", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("92fa4a19-7788-4115-b478-a63a85c988a3"), "Mali", "ML", "MLI", "466", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("78c49ca5-7216-4076-918c-a270df2182e6"), "Malta", "MT", "MLT", "470", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ed1d3deb-8e53-4c22-8f80-2ab7e39f4136"), "Myanmar", "MM", "MMR", "104", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9bfedb63-e9b3-4351-a823-e3e585d4fe74"), "Montenegro", "ME", "MNE", "499", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e54511bb-6da2-4292-a5de-a7bb1e51818b"), "Mongólia", "MN", "MNG", "496", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("88816838-4b37-47c3-babf-ae6c14aa7523"), "MarianasSetentrionais", "MP", "MNP", "580", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c8501f26-240e-4134-a112-0204e41c7dee"), "Moçambique", "MZ", "MOZ", "508", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c9f735ec-6995-432a-a63d-090906582ffc"), "Mauritânia", "MR", "MRT", "478", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("44065e05-131b-49c7-9b60-d13805968e09"), "Montserrat", "MS", "MSR", "500", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3ba5dc56-07fa-4380-9e5b-67191eb0d659"), "Martinica", "MQ", "MTQ", "474", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9f1669ba-e9a4-44bf-8299-4eaaca469222"), "Maurício", "MU", "MUS", "480", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("cbd5e592-c272-4b23-b898-d02fc5f663b0"), "Malawi", "MW", "MWI", "454", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4e93ec6e-e6e4-47df-a3cc-9a93d6103938"), "Malásia", "MY", "MYS", "458", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6696a7be-b0df-4b72-8491-edb263ccc606"), "Mayotte", "YT", "MYT", "175", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e0511ea2-a4af-4d55-8f5d-3cc31724cd47"), "Namíbia", "NA", "NAM", "516", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6cb51914-f6d2-471f-9ed6-a143b2c34149"), "NovaCaledónia", "NC", "NCL", "540", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b85de29f-eef4-4e01-ac0c-330c41b0d71d"), "Níger", "NE", "NER", "562", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("51e4cbe6-a6ff-451d-b743-ba216aa23c63"), "IlhaNorfolk", "NF", "NFK", "574", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("90b6f063-bb83-47f4-a75e-fcf75d0f0e33"), "Nigéria", "NG", "NGA", "566", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("75bfd90d-e129-4a30-a271-586774734031"), "Nicarágua", "NI", "NIC", "558", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a1af18f7-8dea-459e-bb78-1276f4d3e47c"), "Niue", "NU", "NIU", "570", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b5bc34bc-cb1b-40f1-92de-8685c27198e9"), "Holanda", "NL", "NLD", "528", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("cbf709c1-7b57-4b4e-b119-d611017c1cde"), "Noruega", "NO", "NOR", "578", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("f986c65b-ec0f-4be3-b132-338d457cf477"), "Nepal", "NP", "NPL", "524", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("99a7fbf2-8579-4975-bd39-d7ec39fca848"), "Nauru", "NR", "NRU", "520", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9e32b50b-68d2-4a87-ad58-40b397b19d14"), "NovaZelândia", "NZ", "NZL", "554", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("f62df71f-005c-4525-aaec-308b34241d6f"), "Omã", "OM", "OMN", "512", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("976e28ef-6b55-44b3-874e-11ef36c85060"), "Paquistão", "PK", "PAK", "586", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("21331646-2c5d-4172-940c-2a310f546241"), "Panamá", "PA", "PAN", "591", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6bf185ba-73a0-4154-9d41-8733fdd03485"), "IlhasPitcairn", "PN", "PCN", "612", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("52d8c137-fed5-4a87-bc6f-4b0fe160148d"), "Perú", "PE", "PER", "604", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("7077ba83-443e-4bdd-b683-cfd028f3fd60"), "Filipinas", "PH", "PHL", "608", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e1e01c69-99b3-4af4-9d6f-7c238d69e3b4"), "Palau", "PW", "PLW", "585", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6105a16c-b796-4a03-97d2-09ee949e85d2"), "PapuaNovaGuiné", "PG", "PNG", "598", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3788f419-d45b-4845-a486-7073b0bd4f63"), "Polónia", "PL", "POL", "616", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("771de88c-61e0-4ed4-8a0f-e3f936cec505"), "PortoRico", "PR", "PRI", "630", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4ce24217-c7c4-416f-a822-65eb18d5b6cc"), "CoreiadoNorte", "KP", "PRK", "408", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("7591267a-93b2-4424-bd20-641e550afdd4"), "Portugal", "PT", "PRT", "620", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ce7973a0-041c-4816-b86a-41c235eca9a9"), "Paraguai", "PY", "PRY", "600", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e0963174-8e01-4f3b-9f2e-f09e88effd24"), "Palestina", "PS", "PSE", "275", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("55917503-10fd-427f-a67f-15453767aebd"), "PolinésiaFrancesa", "PF", "PYF", "258", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3cfa8545-3b78-44b7-a5e4-9a13ee37bec2"), "Catar", "QA", "QAT", "634", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d2c5d3f4-f64e-41db-b8ff-d1636b320875"), "Reunião", "RE", "REU", "638", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("983da859-e33d-4e15-9541-dfa02c0e0fd5"), "Roménia", "RO", "ROU", "642", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("fa853984-5d1f-4322-a3c2-bc85016c7e8c"), "Rússia", "RU", "RUS", "643", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("68336a9c-b05d-4943-bf0e-e3083a207e90"), "Ruanda", "RW", "RWA", "646", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2f53032c-b1b3-45e7-8f39-418dea41dd76"), "ArábiaSaudita", "SA", "SAU", "682", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b52b944a-2fdc-45ef-85f9-5e3a40732a2d"), "Sudão", "SD", "SDN", "729", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("7550feb9-8ab7-4684-af57-174512035af7"), "Senegal", "SN", "SEN", "686", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4b8f7ad5-96aa-47bf-bd91-3a4ad1ead8cb"), "Singapura", "SG", "SGP", "702", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("62ac216f-8d58-4869-9e05-93f875633337"), "IlhasGeórgiadoSuleSandwichdoSul", "GS", "SGS", "239", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2f44f034-6589-4758-a2d1-f55dd3fd0972"), "IlhasSvalbardeJanMayen", "SJ", "SJM", "744", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8c2d6860-7747-4716-abb1-558e37da2836"), "IlhasSalomão", "SB", "SLB", "90", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("394a62cf-e442-4faf-a1ed-36917b62160c"), "SerraLeoa", "SL", "SLE", "694", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("555023ed-d192-47e3-ab0f-f85f508e17d8"), "ElSalvador", "SV", "SLV", "222", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("19aa2e59-7690-4f30-8628-d25b8b49d2e6"), "SanMarino", "SM", "SMR", "674", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("7b9c7e40-5682-4b50-a08e-af4369bbb998"), "Somália", "SO", "SOM", "706", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("dccebe48-2c71-4248-9242-d71af45c5a5d"), "Saint-PierreeMiquelon", "PM", "SPM", "666", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d7e9ce53-7242-4c6b-a8c8-cfb629f1b583"), "Sérvia", "RS", "SRB", "688", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a177edb0-b372-4e4e-9fda-d95eb121d4fc"), "SudãodoSul", "SS", "SSD", "728", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("180487ac-26e2-485e-ae52-0ff162b853cb"), "SãoToméePríncipe", "ST", "STP", "678", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9a89e832-7c65-4484-82b9-7db7bdc050ac"), "Suriname", "SR", "SUR", "740", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ce57d875-5d49-440d-91d4-38b81b997a70"), "Eslováquia", "SK", "SVK", "703", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("39860577-4c1e-4711-90e3-d7c1d79004c7"), "Eslovénia", "SI", "SVN", "705", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9a07a8a1-fb52-4004-ab12-bf09c8f91fcd"), "Suécia", "SE", "SWE", "752", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c5c34126-6dfc-44dd-9fc1-f62b56034d39"), "Suazilândia", "SZ", "SWZ", "748", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("54ef9c13-191a-4705-b313-6670af3888a2"), "SãoMartinho", "SX", "SXM", "534", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("06934990-94f9-4ff6-bd9c-5aa272b1fe53"), "Seicheles", "SC", "SYC", "690", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("60944940-7ce9-45f4-87bd-f1bc12afe2e3"), "Síria", "SY", "SYR", "760", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("57ad791f-64f5-4995-95ff-0511719f5441"), "IlhasTurkseCaicos", "TC", "TCA", "796", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("63938143-3114-4340-85c6-29aa973d2e2e"), "Chade", "TD", "TCD", "148", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ffab4253-082e-4ca0-b1e7-5cec42fcd84b"), "Togo", "TG", "TGO", "768", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("250cb42a-cd70-4f73-8b16-c076f7d857ed"), "Tailândia", "TH", "THA", "764", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2e45a870-26bc-41b5-9807-f59a22876d32"), "Tajiquistão", "TJ", "TJK", "762", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("f6cbb160-a570-472a-9022-a6e8220c606e"), "Tokelau", "TK", "TKL", "772", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("bdb91579-1b94-4e30-b30c-b64256c001b9"), "Turquemenistão", "TM", "TKM", "795", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9cb7a184-a7c3-40fb-888b-0ac5955bd321"), "Timor-Leste", "TL", "TLS", "626", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("be561f7f-badc-4636-9d12-15e2be426a26"), "Tonga", "TO", "TON", "776", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b10fbb88-7ff3-4131-ab61-f05e33dfc1ff"), "TrinidadeeTobago", "TT", "TTO", "780", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("51a8e660-cf79-45dd-8bda-13e9eb5a4c8c"), "Tunísia", "TN", "TUN", "788", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("68dbf185-3904-496d-9abd-8ad36801e7d8"), "Turquia", "TR", "TUR", "792", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("25bb0964-4850-48cd-ba8f-0497fec5a24f"), "Tuvalu", "TV", "TUV", "798", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c6172fd9-d0cc-4fc1-a511-8bbb04f1eb60"), "IlhaFormosa", "TW", "TWN", "158", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b0b62a67-72a4-4e7c-b149-c5c4ee643a78"), "Tanzânia", "TZ", "TZA", "834", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("1f3689e6-8e15-4ee5-a470-6bbafed498fd"), "Uganda", "UG", "UGA", "800", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("87005cdc-69c3-43ae-8d5e-e9320bb1d15d"), "Ucrânia", "UA", "UKR", "804", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("767318b7-3545-4eea-b557-4957fd6064be"), "IlhasMenoresDistantesdosEstadosUnidos", "UM", "UMI", "581", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("0e79ae3a-ab33-4d16-adfc-ab7a3fd41242"), "Uruguai", "UY", "URY", "858", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("cc23b788-8c92-4d0d-b304-c0379fb9bc7b"), "EstadosUnidos", "US", "USA", "840", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("32ffdaa1-583c-47f7-9c54-6ed662e0a636"), "Uzbequistão", "UZ", "UZB", "860", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("68d09a7e-ae51-4f9c-b405-5fbfd63d58db"), "CidadedoVaticano", "VA", "VAT", "336", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("1506ed92-2036-4af0-b96b-a8840f2a2d1c"), "SãoVincenteeGranadinas", "VC", "VCT", "670", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("63bc1ccb-0acf-445f-9122-1c7d1c32c447"), "Venezuela", "VE", "VEN", "862", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("35d398b2-874c-494c-86f8-9c8abd037e95"), "IlhasVirgens", "VG", "VGB", "92", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9d5fd5f4-94f1-4012-8071-33dd84a53d32"), "IlhasVirgensdosEstadosUnidos", "VI", "VIR", "850", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("36cf19e8-0a5a-4d52-82f9-22ef41ed3640"), "Vietname", "VN", "VNM", "704", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("51e72684-1a44-4d33-8f38-fc2cbe0b0509"), "Vanuatu", "VU", "VUT", "548", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("99cb8ac5-2260-4b78-ad00-29b5a73d90ec"), "WalliseFutuna", "WF", "WLF", "876", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4eeb8afd-d636-4a3f-b0e2-d2577b334b18"), "Samoa", "WS", "WSM", "882", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c90a42a4-5914-4b84-9fcf-8cebd63f8d6b"), "Iémen", "YE", "YEM", "887", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("df58121c-b6f3-4d98-835c-43ff7dc2c640"), "ÁfricadoSul", "ZA", "ZAF", "710", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("afa3c19b-9043-44f4-8310-234a83cf244a"), "Zâmbia", "ZM", "ZMB", "894", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("43c59fac-96d7-4df8-8d89-d737f08acf31"), "Zimbabwe", "ZW", "ZWE", "716", DateTime.MinValue, DateTime.MinValue, false },
        });
        // Each row's values run Id, Code, Name, then IsSystem, HasStock, IsRoot, ProducesEggs,
        // then the audit values, and all three rows set IsSystem true. Only building has IsRoot
        // true, and only egg_production_site has ProducesEggs true.
        migrationBuilder.InsertData("LocationTypes", ["Id", "Code", "Name", "IsSystem", "HasStock", "IsRoot", "ProducesEggs", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("ae222cbf-c144-4373-9b67-51c41f2075cf"), "building", "Edifício", true, false, true, false, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9613b1fc-9e46-499d-abf7-f6aa7f4e16da"), "egg_production_site", "Pavilhão Ovos", true, false, false, true, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("12f4180f-9b24-4907-a56e-e5497ac639ce"), "warehouse", "Armazém Stock", true, true, false, false, DateTime.MinValue, DateTime.MinValue, false },
        });
        // Four rows with fixed Guids. Each omits CreatedByUserId and UpdatedByUserId, which stay
        // NULL.
        migrationBuilder.InsertData("EggSizes", ["Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("3b977cc0-9196-4b79-91f7-bf2ddf70b290"), "S", "Pequeno", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("09c7dd48-541f-4172-b4b9-d6a42c5b5f0b"), "M", "Médio", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d617c125-032b-4c5e-b25d-15ed69346c68"), "L", "Grande", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("50022f69-ad05-428a-8db4-7a474164bbf0"), "XL", "Gigante", DateTime.MinValue, DateTime.MinValue, false },
        });
        // Two grade rows, A and B, whose Name repeats the Code.
        migrationBuilder.InsertData("EggGrades", ["Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("00810bea-164e-4f81-ab39-ace600a7876a"), "A", "A", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("63a469b5-ddc9-4625-bbf2-8183dac9dd02"), "B", "B", DateTime.MinValue, DateTime.MinValue, false },
        });
        // A single grader type row, with code moba.
        migrationBuilder.InsertData("EggGraderTypes", ["Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("fea8f5cc-c27b-4ea9-8a86-68d7ed0812e9"), "moba", "Moba", DateTime.MinValue, DateTime.MinValue, false },
        });
        // The Code values are int literals, 0 to 3, one per row, to match the int column Table
        // made.
        migrationBuilder.InsertData("EggProductionSystems", ["Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("22d00a39-55a7-40c9-9b3d-725ee3cc0e26"), 0, "Biológico", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("0bd5ca39-2d49-4a13-a272-00b17d92e2d2"), 1, "Ar Livre", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("0b895690-9c81-48ea-a8c0-8209c86b3baa"), 2, "Solo", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("1ff59cca-cda7-49c8-aad9-bceb0e667323"), 3, "Gaiolas Melhoradas", DateTime.MinValue, DateTime.MinValue, false },
        });
        // Nine statuses with fixed Guids, which the mapping rows below reuse as DocumentStatusId.
        // For example, draft's Guid 3cad2403-9081-4e21-a4b5-85430a8485c4 is the status in the
        // first mapping row of every type.
        migrationBuilder.InsertData("DocumentStatuses", ["Id", "Code", "Description", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), "canceled", "Cancelado", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d5cf27ef-9339-4f3b-8bc1-785387eb9cf1"), "closed", "Fechado", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), "confirmed", "Confirmado", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), "draft", "Rascunho", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), "finished", "Finalizado", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("479c4560-9487-4c6c-9ed2-ccd2d29018dc"), "in_progress", "Em Progresso", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a4b42384-ff73-455e-a5c2-0f8fb500ed61"), "in_transit", "Em Trânsito", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), "open", "Aberto", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b159e50f-7af2-4e91-8b04-9e84dc988227"), "ready", "Preparado", DateTime.MinValue, DateTime.MinValue, false },
        });
        // Ten types with fixed Guids. Each Guid appears as DocumentTypeId in a run of consecutive
        // mapping rows; for example, the AS Guid 494c21e5-a289-430d-9c6b-cc152906fe3d heads the
        // first four.
        migrationBuilder.InsertData("DocumentTypes", ["Id", "Code", "Description", "AffectsStock", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), "AS", "Ajuste de Stock", true, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), "EC", "Encomenda de Cliente", false, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), "EX", "Expediçao", true, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), "GR", "Guia de Recolha", true, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), "GT", "Guia de Transporte", true, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), "MS", "Movimento Interno", true, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), "OP", "Ordem de Produção", true, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4764d6a9-0999-444c-848a-c75010728f35"), "RF", "Requisição a Fornecedor", false, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), "RM", "Recepção de Mercadorias", true, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), "SI", "Stock Inicial", true, DateTime.MinValue, DateTime.MinValue, false },
        });
        // After the two ids, the flags run IsInitial, IsFinal, AllowEdit, MovesStockIn,
        // MovesStockOut, MovesIncoming, MovesOutgoing, CanBeCanceled and CanBeSelected, then
        // SortOrder. The first row is AS with draft: only AllowEdit, CanBeCanceled and
        // CanBeSelected are true, with SortOrder 1. For each type the open row alone has IsInitial
        // true, though draft sorts before it. Every canceled row is final, uneditable, moves
        // nothing and cannot be canceled or selected. In the GT in_transit row, MovesStockOut is
        // the only move flag set.
        migrationBuilder.InsertData("DocumentTypeDocumentStatusMappings", ["Id", "DocumentTypeId", "DocumentStatusId", "IsInitial", "IsFinal", "AllowEdit", "MovesStockIn", "MovesStockOut", "MovesIncoming", "MovesOutgoing", "CanBeCanceled", "CanBeSelected", "SortOrder", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("267f3173-6a7c-4175-8088-f9b3cf0303cb"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c11b9932-3625-4665-82e4-57873c160287"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("dfa64e93-13ed-41bd-8774-bcb1da559c88"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, false, true, true, false, false, true, true, 3, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("a08a0d29-cadb-4c3a-8fbf-0850d54484b6"), new Guid("494c21e5-a289-430d-9c6b-cc152906fe3d"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("0a439673-fc5d-4f6e-96e7-13277aeffced"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c4ecf31f-7e4d-44a6-870a-b497d16b2765"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, true, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8a566abc-bb9e-447b-b89f-6eb69cc0dbdc"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), new Guid("ba9abdb2-f8fb-48b9-85d6-8df26a3c8d24"), false, false, true, true, true, false, false, true, true, 3, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("327ae01d-bdac-40e5-818c-03866fc9e3b8"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, true, true, true, false, false, true, true, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8646ed3a-0c23-4859-a223-118caee8f12f"), new Guid("a1bfca22-4622-489a-8cd7-af398c983009"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 5, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("81970879-2dca-4798-9aad-e3e51d2558c6"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c5448e7f-4649-40b3-a210-0a8803d8d748"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3ffdad55-bacf-43ca-bcb9-246cb40ca5e7"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, false, true, true, false, false, true, true, 3, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("32146221-f4b1-47ed-aba4-5428f520b510"), new Guid("5b6c87dd-55c7-49f3-a0ce-b2131d09a190"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("628827d6-c23c-4a57-a8e3-fb1cbcb29291"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b9d901a2-84a3-4d4c-880e-2a77d9e3f85a"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c0a31fb6-75ed-462e-b14f-19457b7538af"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, false, true, true, false, false, true, true, 3, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("23d99898-5403-4820-8171-07f4886b62c5"), new Guid("36ee2dce-beb4-434a-89d7-921cadf8aed2"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("65ce370d-8514-46a7-9637-166d28958011"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b698f60b-3723-4be6-9851-f0452d5d4ba8"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("fe1e1e71-b3af-4811-a8ce-a8f898889a12"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), new Guid("a4b42384-ff73-455e-a5c2-0f8fb500ed61"), false, false, false, false, true, false, false, true, true, 3, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("80549705-4dbb-4377-b6b5-635225c4e4eb"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, false, true, true, false, false, true, true, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("0040b162-61d9-498f-bed1-870821dc46b1"), new Guid("9a8d35a9-db03-4725-9e34-f01ff85d696d"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 5, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("25b091a3-1b89-417d-81cd-dfb8e7ccd9fc"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("decbd855-f2ac-4755-89ca-c8f3ca544661"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e408bb6d-0602-46dd-acad-b9a4eb1465ce"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, false, true, true, false, false, true, true, 3, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b41c6030-8e56-4126-ad23-52216eb23ffa"), new Guid("6d064491-dd82-4862-9c67-f84323ae71ee"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e8ecf646-440b-425b-8964-d71e085a8f32"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("5deca531-f4dd-462d-be43-d639df4f3c3c"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("9853f953-9bd0-45f4-a8c6-7c1b4245bb7c"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, false, false, true, true, false, false, true, true, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("81562262-1746-4776-b21b-b28d642b1630"), new Guid("e5a5d53f-970e-409c-acfc-e72876b2bf35"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 6, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("e98c1732-91d2-42cb-a1d4-2e741ca6d00d"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("4d490251-39d7-4dc1-9b7a-b379b0b65d2d"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, true, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("773c900d-85c1-4389-bc7f-54637dd0e183"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, false, true, true, false, false, true, true, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("b6c88e6f-3176-4f4e-9668-a092a4cdad43"), new Guid("4764d6a9-0999-444c-848a-c75010728f35"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 5, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("7dfac735-cfd8-4ea3-985c-c2d8d9067e7c"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("f557dc8a-bc0c-4bea-bf05-5f1d220d53fd"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("be6af2e7-e78e-43f0-8fde-9475af062248"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), new Guid("df32f3cb-add2-43f0-9196-f2e8e098721d"), false, false, false, true, true, false, false, true, false, 3, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2be47420-4a45-45d8-8749-b4491bd36b70"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, false, true, true, false, false, true, true, 4, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d7ff7c16-420e-430c-9d5f-ca478c3097eb"), new Guid("705915e7-5ee3-485d-9efb-f2856df97ce8"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 5, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3e86a9bd-cec1-4717-b3f7-e46670290390"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), new Guid("3cad2403-9081-4e21-a4b5-85430a8485c4"), false, false, true, false, false, false, false, true, true, 1, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("628a9c15-527d-4ff0-9102-99e69eebc110"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), new Guid("bf08c94d-9094-4bb9-b38d-33df3f391ea2"), true, false, true, false, false, false, false, true, true, 2, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("6d44f878-b2da-4a21-bd45-6e43dbdd912b"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), new Guid("5a9cd950-6cf4-472b-910a-8bca6b7972bc"), false, true, false, true, true, false, false, true, true, 3, DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("efbf0a12-7173-41ac-81b9-c2c80f2c0e49"), new Guid("fde930e4-bcf3-4fc7-a366-103db4b4b355"), new Guid("204b39c0-d4e9-408e-8916-c2c9dda6bfdb"), false, true, false, false, false, false, false, false, false, 4, DateTime.MinValue, DateTime.MinValue, false },
        });
        // The single unit, UN, gets Factor 1m, since Factor is a NOT NULL decimal. CategoryId is
        // left out, so it stays NULL.
        migrationBuilder.InsertData("UOM", ["Id", "Code", "Name", "Factor", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("cdee3bec-bb26-4c80-9ae8-435c86f2555f"), "UN", "Unidade", 1m, DateTime.MinValue, DateTime.MinValue, false },
        });
        // Three lot types with codes rawegg, finishedProduct and purchased. Each Code is stored as
        // written, including its mixed case.
        migrationBuilder.InsertData("LotTypes", ["Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("9706615d-226d-42dc-a9a5-e7ebf0ab2585"), "rawegg", "Ovo Fresco", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("5f7ad4ce-96f0-4701-801b-543611bfd6ec"), "finishedProduct", "Produção", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("d9128417-bef5-4499-96eb-c0cb86203782"), "purchased", "Personalizado", DateTime.MinValue, DateTime.MinValue, false },
        });
        // rawegg appears here too, under a different Guid from the LotTypes row with the same
        // code, because the two tables are separate.
        migrationBuilder.InsertData("ProductTypes", ["Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("0180263b-94ca-44c7-85f1-af1890782e62"), "rawegg", "Ovo Fresco", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("8af6e5e7-4258-42f0-9c67-4482518079d1"), "eggs", "Ovos", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("2e18a284-7d78-412f-b5a1-35433b4101a3"), "finishedproduct", "Produto Acabado", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("168d0edb-1e4d-47c1-b6cb-9cc76838eec3"), "packagingmaterial", "Material de Embalagem", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("3f2bc49f-006e-4e8e-a2f7-a600417f2c07"), "consumable", "Consumível", DateTime.MinValue, DateTime.MinValue, false },
            { new Guid("c61fd464-a81e-41a7-acf5-726619e7c56f"), "other", "Outro", DateTime.MinValue, DateTime.MinValue, false },
        });
        // A single state, inProgress, with its Color given as text.
        migrationBuilder.InsertData("ProductionStates", ["Id", "Code", "Name", "Color", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("9f406db2-7195-4ec2-9d4e-5a6b7c8d9ea5"), "inProgress", "Em Produção", "#2E7D32", DateTime.MinValue, DateTime.MinValue, false },
        });
        // A single screen, production, stored with IsActive false.
        migrationBuilder.InsertData("TerminalScreens", ["Id", "Code", "Name", "IsActive", "CreatedAt", "UpdatedAt", "IsDeleted"], new object[,]
        {
            { new Guid("50e3dfea-b4c4-4480-a2ff-922a7cb7081d"), "production", "Produção", false, DateTime.MinValue, DateTime.MinValue, false },
        });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The DropTable calls run in the order listed, the exact reverse of the Table calls in Up.
        // Dropping a table also removes its rows and indexes, so Down needs no DropIndex or
        // DeleteData.
        migrationBuilder.DropTable("ProductionRunProductions");
        // ProductionRuns takes IX_ProductionRuns_LotId with it.
        migrationBuilder.DropTable("ProductionRuns");
        migrationBuilder.DropTable("ProductionStates");
        migrationBuilder.DropTable("Lots");
        migrationBuilder.DropTable("HandlingUnitProducts");
        migrationBuilder.DropTable("HandlingUnits");
        migrationBuilder.DropTable("PackagingMaterialAllocations");
        migrationBuilder.DropTable("DocumentLineAllocations");
        migrationBuilder.DropTable("DocumentLines");
        migrationBuilder.DropTable("Documents");
        // The mapping table goes before DocumentTypes and DocumentStatuses, mirroring Up, where it
        // was created after them.
        migrationBuilder.DropTable("DocumentTypeDocumentStatusMappings");
        migrationBuilder.DropTable("DocumentTypes");
        migrationBuilder.DropTable("DocumentStatuses");
        migrationBuilder.DropTable("Vehicles");
        migrationBuilder.DropTable("Drivers");
        migrationBuilder.DropTable("Customers");
        migrationBuilder.DropTable("PackSpecMaterials");
        migrationBuilder.DropTable("PackSpecProducts");
        migrationBuilder.DropTable("PackSpecs");
        migrationBuilder.DropTable("BOMLines");
        // BOMs takes IX_BOMs_ActivityStatusId with it, ahead of AtivityStatuses.
        migrationBuilder.DropTable("BOMs");
        migrationBuilder.DropTable("ProductSuppliers");
        migrationBuilder.DropTable("SupplierProductTypes");
        migrationBuilder.DropTable("SupplierLayingHouses");
        migrationBuilder.DropTable("Suppliers");
        migrationBuilder.DropTable("ProductHandlingUnitTypeMapping");
        migrationBuilder.DropTable("HandlingUnitTypes");
        migrationBuilder.DropTable("ProductEggSizeMappings");
        migrationBuilder.DropTable("ProductPackagingLines");
        migrationBuilder.DropTable("ProductPackagings");
        // Products goes with IX_Products_ActivityStatusId, just before AtivityStatuses, the
        // reverse of their creation order.
        migrationBuilder.DropTable("Products");
        migrationBuilder.DropTable("AtivityStatuses");
        migrationBuilder.DropTable("ProductCategories");
        migrationBuilder.DropTable("ProductTypes");
        migrationBuilder.DropTable("LotTypes");
        migrationBuilder.DropTable("UOM");
        migrationBuilder.DropTable("UOMCategory");
        migrationBuilder.DropTable("StockTrackingTypes");
        migrationBuilder.DropTable("EggGrades");
        migrationBuilder.DropTable("EggSizes");
        migrationBuilder.DropTable("EggProductionSystems");
        migrationBuilder.DropTable("EggGraderProductMappings");
        // EggGraders takes IX_EggGraders_LocationId with it.
        migrationBuilder.DropTable("EggGraders");
        migrationBuilder.DropTable("EggGraderTypes");
        migrationBuilder.DropTable("TerminalDocumentTemplateRules");
        migrationBuilder.DropTable("Terminals");
        migrationBuilder.DropTable("TerminalScreens");
        migrationBuilder.DropTable("TerminalTypes");
        migrationBuilder.DropTable("Locations");
        migrationBuilder.DropTable("LocationTypes");
        migrationBuilder.DropTable("Series");
        migrationBuilder.DropTable("Employees");
        migrationBuilder.DropTable("Users");
        migrationBuilder.DropTable("Companies");
        // Countries, the first table Up creates, is dropped last, along with its seed rows.
        migrationBuilder.DropTable("Countries");
    }

    /// <summary>
    /// Builds one CreateTableOperation from a name and a list of column and CLR type pairs, then
    /// appends it to the builder. An empty list is allowed and yields a table of only Id and the
    /// audit columns. No default values, foreign keys or store types are set, so the provider picks
    /// store types from ClrType, Precision and Scale.
    /// </summary>
    private static void Table(MigrationBuilder migrationBuilder, string name, params (string Name, Type Type)[] columns)
    {
        // The key is always named PK_ plus the table name and covers Id alone; for example,
        // PK_Countries is on Countries.Id.
        var table = new CreateTableOperation
        {
            Name = name,
            PrimaryKey = new AddPrimaryKeyOperation { Name = $"PK_{name}", Table = name, Columns = ["Id"] }
        };
        // Columns come out as Id, then the caller's columns in order, then Audit. Passing a column
        // named Id or one of the audit names would put the same name twice in the CREATE TABLE,
        // which the database rejects.
        foreach (var (column, type) in columns.Prepend(("Id", typeof(Guid))).Concat(Audit))
        {
            // Nullable.GetUnderlyingType returns null for a non-nullable type, so the ?? falls
            // back to the type itself: Guid? becomes Guid, while string and bool stay as they are.
            var clrType = Nullable.GetUnderlyingType(type) ?? type;
            // Nullability by example: Id is never nullable, and Name (string) is nullable.
            // CountryId (Guid?) is nullable because its underlying type differs from the declared
            // one, while IsActive (bool) and Quantity (decimal) are not nullable. Precision 18 and
            // scale 6 apply to decimal and decimal? alike, since the test is on the underlying
            // type.
            table.Columns.Add(new AddColumnOperation
            {
                Name = column,
                Table = name,
                ClrType = clrType,
                IsNullable = column != "Id" && (clrType == typeof(string) || clrType != type),
                Precision = clrType == typeof(decimal) ? 18 : null,
                Scale = clrType == typeof(decimal) ? 6 : null
            });
        }
        // Adding to Operations puts the table in the same ordered list that CreateIndex and
        // InsertData append to, so it runs before every operation called after it in Up.
        migrationBuilder.Operations.Add(table);
    }
}
