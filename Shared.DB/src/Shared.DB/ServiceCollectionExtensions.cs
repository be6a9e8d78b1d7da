/*
 * Registers the database layer in the dependency injection container. The event store is a
 * singleton shared by every scope, while the repositories, database services and helpers are all
 * scoped, so within one scope each of them resolves to a single instance.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Helpers;
using Shared.Common.Services;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Services;

namespace Shared.DB;

public static class ServiceCollectionExtensions
{
    /// <summary>The repositories and the services that work on the database, one of each per scope (and its AppDbContext).</summary>
    public static IServiceCollection AddDbServices(this IServiceCollection services)
    {
        // As a singleton, handlers registered through it outlive scopes, and an event raised in
        // one scope reaches handlers registered from any other.
        services.AddSingleton<IEntityEventStore, EntityEventStore>();

        // Open generic registration: any IRepository<T> asked for gets Repository<T>, so entities
        // without a named repository still get one.
        services.AddScoped(typeof(IRepository<>), typeof(Repository<>));
        // The named repositories are registered only under their own interfaces; asking for
        // IRepository<EggGraderEquipment> still yields the plain Repository, whose DeleteAsync
        // leaves the consumables in place.
        services.AddScoped<IEggGraderRepository, EggGraderRepository>();
        services.AddScoped<IEggGraderEquipmentRepository, EggGraderEquipmentRepository>();
        services.AddScoped<IEggGraderEquipmentConsumableRepository, EggGraderEquipmentConsumableRepository>();
        services.AddScoped<IEggGraderLayingHouseRepository, EggGraderLayingHouseRepository>();
        services.AddScoped<IEggGraderProductMappingRepository, EggGraderProductMappingRepository>();
        services.AddScoped<IProductionBatchRepository, ProductionBatchRepository>();
        services.AddScoped<IProductionRunBoxRepository, ProductionRunBoxRepository>();

        // Each service interface maps to its database implementation, scoped, so a service and the
        // repositories it uses within a scope share their instances.
        services.AddScoped<IDocumentService, DBDocumentService>();
        services.AddScoped<IEggProductionSystemService, DBEggProductionSystemService>();
        services.AddScoped<IInventoryService, DBInventoryService>();
        services.AddScoped<ILocationService, DBLocationService>();
        services.AddScoped<ILotService, DBLotService>();
        services.AddScoped<IProductService, DBProductService>();
        services.AddScoped<ISeriesService, DBSeriesService>();
        services.AddScoped<ISupplierService, DBSupplierService>();
        services.AddScoped<IUOMService, DBUOMService>();
        services.AddScoped<IDocumentLineService, DBDocumentLineService>();
        services.AddScoped<IDocumentStatusService, DBDocumentStatusService>();
        services.AddScoped<IDocumentTypeService, DBDocumentTypeService>();
        services.AddScoped<IDriverService, DBDriverService>();
        services.AddScoped<IEmployeeService, DBEmployeeService>();
        services.AddScoped<IHandlingUnitService, DBHandlingUnitService>();
        services.AddScoped<ILotTypeService, DBLotTypeService>();
        services.AddScoped<IProductionRunStatusService, DBProductionRunStatusService>();
        services.AddScoped<IProductionRunSupplyStatusService, DBProductionRunSupplyStatusService>();
        services.AddScoped<IProductionStateService, DBProductionStateService>();
        services.AddScoped<IProductTypeService, DBProductTypeService>();
        services.AddScoped<ITerminalService, DBTerminalService>();
        services.AddScoped<ITradeLotService, DBTradeLotService>();
        services.AddScoped<IUserService, DBUserService>();
        services.AddScoped<IVehicleService, DBVehicleService>();
        // The helpers are registered by their own class, not an interface, so consumers ask for
        // SeriesHelperService and StockMovementHelperService directly.
        services.AddScoped<SeriesHelperService>();
        services.AddScoped<StockMovementHelperService>();
        services.AddScoped<IEggProducerService, EggProducerService>();
        services.AddScoped<IEggGraderService, DBEggGraderService>();
        services.AddScoped<IProductionRunService, DBProductionRunService>();
        services.AddScoped<IProductionBatchService, DBProductionBatchService>();
        services.AddScoped<ISequenceCounterService, DBSequenceCounterService>();
        // Also registered by its own class, like the helpers.
        services.AddScoped<ProductionReplenishmentService>();
        return services;
    }
}
