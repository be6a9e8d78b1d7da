/*
 * Builds the Entity Framework Core model for the back end: one set per entity, decimals at
 * precision 18 and scale 6 (twelve digits before the point, six after), enum properties stored as
 * camelCase strings, one explicit relationship, one ignored pair of columns, and the seeded
 * reference rows. Every seed helper writes HasData rows into the same ModelBuilder during
 * OnModelCreating. Because EF Core caches the built model, this configuration runs once per model,
 * not once for each context instance. Services reach tables both through Set<T>() and through the
 * named sets.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Common.Entities;
using Shared.Data.Seeds;

namespace Shared.Data.DbContexts;

/// <summary>The back end's database: each set is the table of the same name that the migrations create.</summary>
public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
    // The table name as the migrations spell it.
    public DbSet<ActivityStatus> AtivityStatuses => Set<ActivityStatus>();
    /// <summary>
    /// Unless an entity maps its table elsewhere, EF Core takes each table name from the set
    /// property's name, not the entity type, so renaming a property here renames the table the
    /// model expects and needs a migration.
    /// </summary>
    public DbSet<Carrier> Carriers => Set<Carrier>();
    public DbSet<Company> Companies => Set<Company>();
    public DbSet<Country> Countries => Set<Country>();
    public DbSet<Customer> Customers => Set<Customer>();
    public DbSet<CustomerAddress> CustomerAddresses => Set<CustomerAddress>();
    public DbSet<Document> Documents => Set<Document>();
    public DbSet<DocumentLine> DocumentLines => Set<DocumentLine>();
    public DbSet<DocumentLineAllocation> DocumentLineAllocations => Set<DocumentLineAllocation>();
    public DbSet<DocumentProductionBatch> DocumentProductionBatches => Set<DocumentProductionBatch>();
    public DbSet<DocumentStatus> DocumentStatuses => Set<DocumentStatus>();
    public DbSet<DocumentStatusChange> DocumentStatusChanges => Set<DocumentStatusChange>();
    public DbSet<DocumentType> DocumentTypes => Set<DocumentType>();
    public DbSet<DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMappings => Set<DocumentTypeDocumentStatusMapping>();
    public DbSet<Driver> Drivers => Set<Driver>();
    public DbSet<EggDefect> EggDefects => Set<EggDefect>();
    public DbSet<EggGrade> EggGrades => Set<EggGrade>();
    public DbSet<EggGrader> EggGraders => Set<EggGrader>();
    public DbSet<EggGraderEquipment> EggGraderEquipments => Set<EggGraderEquipment>();
    public DbSet<EggGraderEquipmentConsumable> EggGraderEquipmentConsumables => Set<EggGraderEquipmentConsumable>();
    public DbSet<EggGraderLayingHouse> EggGraderLayingHouses => Set<EggGraderLayingHouse>();
    public DbSet<EggGraderProduct> EggGraderProducts => Set<EggGraderProduct>();
    public DbSet<EggGraderProductMapping> EggGraderProductMappings => Set<EggGraderProductMapping>();
    public DbSet<EggGraderType> EggGraderTypes => Set<EggGraderType>();
    public DbSet<EggProductionSystem> EggProductionSystems => Set<EggProductionSystem>();
    public DbSet<EggSize> EggSizes => Set<EggSize>();
    public DbSet<Employee> Employees => Set<Employee>();
    public DbSet<HandlingUnit> HandlingUnits => Set<HandlingUnit>();
    public DbSet<HandlingUnitProduct> HandlingUnitProducts => Set<HandlingUnitProduct>();
    public DbSet<HandlingUnitType> HandlingUnitTypes => Set<HandlingUnitType>();
    public DbSet<Location> Locations => Set<Location>();
    public DbSet<LocationType> LocationTypes => Set<LocationType>();
    public DbSet<Lot> Lots => Set<Lot>();
    public DbSet<LotType> LotTypes => Set<LotType>();
    public DbSet<PackSpec> PackSpecs => Set<PackSpec>();
    public DbSet<PackSpecLevel> PackSpecLevels => Set<PackSpecLevel>();
    public DbSet<PackSpecMaterial> PackSpecMaterials => Set<PackSpecMaterial>();
    public DbSet<PackSpecProduct> PackSpecProducts => Set<PackSpecProduct>();
    public DbSet<PackSpecWarehouse> PackSpecWarehouses => Set<PackSpecWarehouse>();
    public DbSet<PackagingMaterialAllocation> PackagingMaterialAllocations => Set<PackagingMaterialAllocation>();
    public DbSet<Product> Products => Set<Product>();
    /// <summary>
    /// These two sets are named BOMs and BOMLines rather than after their entity types, so those
    /// are the table names.
    /// </summary>
    public DbSet<ProductBOM> BOMs => Set<ProductBOM>();
    public DbSet<ProductBOMLine> BOMLines => Set<ProductBOMLine>();
    public DbSet<ProductEggSizeMapping> ProductEggSizeMappings => Set<ProductEggSizeMapping>();
    public DbSet<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping => Set<ProductHandlingUnitTypeMapping>();
    public DbSet<ProductPackaging> ProductPackagings => Set<ProductPackaging>();
    public DbSet<ProductPackagingLine> ProductPackagingLines => Set<ProductPackagingLine>();
    public DbSet<ProductSupplier> ProductSuppliers => Set<ProductSupplier>();
    public DbSet<ProductType> ProductTypes => Set<ProductType>();
    public DbSet<ProductUom> ProductUoms => Set<ProductUom>();
    public DbSet<ProductionBatch> ProductionBatches => Set<ProductionBatch>();
    public DbSet<ProductionRun> ProductionRuns => Set<ProductionRun>();
    public DbSet<ProductionRunBox> ProductionRunBoxes => Set<ProductionRunBox>();
    public DbSet<ProductionRunProduct> ProductionRunProducts => Set<ProductionRunProduct>();
    public DbSet<ProductionRunProductBatch> ProductionRunProductBatches => Set<ProductionRunProductBatch>();
    public DbSet<ProductionRunProductionOrder> ProductionRunProductionOrders => Set<ProductionRunProductionOrder>();
    public DbSet<ProductionRunStatus> ProductionRunStatuses => Set<ProductionRunStatus>();
    public DbSet<ProductionRunSupply> ProductionRunSupplies => Set<ProductionRunSupply>();
    public DbSet<ProductionRunSupplyBatch> ProductionRunSupplyBatches => Set<ProductionRunSupplyBatch>();
    public DbSet<ProductionRunSupplyStatus> ProductionRunSupplyStatuses => Set<ProductionRunSupplyStatus>();
    public DbSet<ProductionState> ProductionStates => Set<ProductionState>();
    public DbSet<SequenceCounter> SequenceCounters => Set<SequenceCounter>();
    public DbSet<Series> Series => Set<Series>();
    public DbSet<StockTrackingType> StockTrackingTypes => Set<StockTrackingType>();
    public DbSet<Supplier> Suppliers => Set<Supplier>();
    public DbSet<SupplierLayingHouse> SupplierLayingHouses => Set<SupplierLayingHouse>();
    public DbSet<SupplierProductType> SupplierProductTypes => Set<SupplierProductType>();
    public DbSet<Terminal> Terminals => Set<Terminal>();
    public DbSet<TerminalDocumentTemplateRule> TerminalDocumentTemplateRules => Set<TerminalDocumentTemplateRule>();
    public DbSet<TerminalPrinter> TerminalPrinters => Set<TerminalPrinter>();
    public DbSet<TerminalScreen> TerminalScreens => Set<TerminalScreen>();
    public DbSet<TerminalType> TerminalTypes => Set<TerminalType>();
    public DbSet<TradeLot> TradeLots => Set<TradeLot>();
    /// <summary>
    /// These two sets keep the singular names UOM and UOMCategory, and their tables follow them.
    /// </summary>
    public DbSet<UOM> UOM => Set<UOM>();
    public DbSet<UOMCategory> UOMCategory => Set<UOMCategory>();
    public DbSet<User> Users => Set<User>();
    public DbSet<Vehicle> Vehicles => Set<Vehicle>();

    // The precision and scale the migrations give their decimal columns.
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) =>
        configurationBuilder.Properties<decimal>().HavePrecision(18, 6);

    /// <summary>
    /// The enum loop sees only the entity types and properties already in the model when it runs,
    /// and it runs before the explicit mappings and seeds below.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Enums are stored as their member names in camelCase ("none", "required", "lpn", "global", …).
        foreach (var property in modelBuilder.Model.GetEntityTypes().SelectMany(e => e.GetProperties()))
        {
            // Unwrapping Nullable<T> gives a nullable enum column the same string converter as a
            // required one.
            var enumType = Nullable.GetUnderlyingType(property.ClrType) ?? property.ClrType;
            if (enumType.IsEnum)
            {
                // The converter type is generic and the enum type is known only at run time, so it
                // is built by reflection. For example, UomType.Global is written as "global", and
                // reading "Global" or "global" both give it back. Seeded enum values pass through
                // the converter too.
                property.SetValueConverter((ValueConverter)Activator.CreateInstance(typeof(CamelCaseEnumConverter<>).MakeGenericType(enumType))!);
            }
        }

        // EggGrader gets a many-to-one link to its packing centre Location through
        // PackingCenterLocationId, with no collection navigation on Location.
        modelBuilder.Entity<EggGrader>().HasOne(x => x.PackingCenterLocation).WithMany().HasForeignKey(x => x.PackingCenterLocationId);

        // The table the migrations create has no user columns.
        modelBuilder.Entity<ProductionRunProductBatch>().Ignore(x => x.CreatedByUserId).Ignore(x => x.UpdatedByUserId);

        // Each seed adds fixed-key HasData rows; migrations insert them, and changing a seeded
        // value makes the next migration update that row.
        CountrySeed.Seed(modelBuilder);
        DocumentStatusSeed.Seed(modelBuilder);
        DocumentTypeSeed.Seed(modelBuilder);
        DocumentTypeDocumentStatusMappingSeed.Seed(modelBuilder);
        EggDefectSeed.Seed(modelBuilder);
        EggGradeSeed.Seed(modelBuilder);
        EggGraderTypeSeed.Seed(modelBuilder);
        EggProductionSystemSeed.Seed(modelBuilder);
        EggSizeSeed.Seed(modelBuilder);
        LocationTypeSeed.Seed(modelBuilder);
        LocationSeed.Seed(modelBuilder);
        LotTypeSeed.Seed(modelBuilder);
        UOMSeed.Seed(modelBuilder);
    }

    /// <summary>
    /// Writes an enum as the camelCase form of its member name and reads it back with a
    /// case-insensitive parse. It needs a parameterless constructor because OnModelCreating creates
    /// it through Activator.
    /// </summary>
    private sealed class CamelCaseEnumConverter<TEnum>() : ValueConverter<TEnum, string>(
        value => JsonNamingPolicy.CamelCase.ConvertName(value.ToString()),
        value => Enum.Parse<TEnum>(value, true))
        where TEnum : struct, Enum;
}
