/*
 * Builds one sorted list of egg producers from two sources. Internal producers come from
 * egg-producing locations whose parent exists and is not deleted. External producers come from the
 * laying houses of every supplier. Each producer is tied to the production system whose code
 * matches the first character of its egg producer code. The filter's type picks which sources are
 * read, and an optional production system id narrows the result.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Interfaces;

namespace Shared.Services;

public class EggProducerService : IEggProducerService
{
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly ILocationService _locationService;
    private readonly ISupplierService _supplierService;

    public EggProducerService(IEggProductionSystemService eggProductionSystemService, ILocationService locationService, ISupplierService supplierService)
    {
        _eggProductionSystemService = eggProductionSystemService;
        _locationService = locationService;
        _supplierService = supplierService;
    }
    
    /// <summary>
    /// A null filter becomes a default one, so with no type set both internal and external
    /// producers are returned.
    /// </summary>
    public async Task<List<Shared.Common.Models.EggProducer>> GetAllAsync(EggProducerFilter? filter = null)
    {
        filter ??= new EggProducerFilter();
        
        // Production systems are loaded once and reused by both projections and by the id check
        // below.
        List<EggProductionSystem> eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

        IEnumerable<Shared.Common.Models.EggProducer> allEggProducers;
        IEnumerable<Shared.Common.Models.EggProducer> internalProducers = [];
        IEnumerable<Shared.Common.Models.EggProducer> externalProducers = [];

        // One validator instance is shared by every check in this method.
        EggProducerCodeValidator eggProducerCodeValidator = new EggProducerCodeValidator();

        // A null type means both branches run; Internal or External runs only its own branch.
        if (filter.EggProducerTypeCode == null || 
            filter.EggProducerTypeCode == EggProducerTypeCode.Internal)
        {
            var locationFilter = new LocationFilter
            {
                Ids = filter.LocationIds,
                ProducesEggs = true
            };

            // Parent is requested as an include so the next filter can test it; a location with no
            // parent, or a deleted one, is dropped.
            List<Location> locations = await _locationService.GetAllAsync(locationFilter, ["Parent"]);

            locations = locations
                .Where(p => p.Parent != null && p.Parent.IsDeleted == false)
                .Where(p => eggProducerCodeValidator.Validate(p.EggProducerCode))
                .ToList();

            // This projection is left deferred, unlike the external one, so its First lookups run
            // only when the final ToList is built and any exception surfaces there.
            internalProducers = locations.Select(p => new Shared.Common.Models.EggProducer
            {
                Code = p.EggProducerCode,
                EggProducerTypeCode = EggProducerTypeCode.Internal,
                Supplier = null,
                Location = p,                          // Set the Location header for internal producers
                EggProductionSystem = eggProductionSystems.First(eps => eps.Code.ToString() == p.EggProducerCode.Substring(0, 1))
            });
        }

        if (filter.EggProducerTypeCode == null ||
            filter.EggProducerTypeCode == EggProducerTypeCode.External)
        {
            // Every supplier is read, with no supplier filter, and a null SupplierLayingHouses
            // collection is treated as empty below.
            List<Supplier> suppliers = await _supplierService.GetAllAsync(null, ["SupplierLayingHouses"]);

            // Suppliers are flattened into supplier and laying house pairs, so a supplier with
            // three valid laying houses yields three producers that share the same Supplier.
            var supplierLayingHouses = suppliers
                .SelectMany(s => s.SupplierLayingHouses ?? Enumerable.Empty<SupplierLayingHouse>(), (s, lh) => new { Supplier = s, LayingHouse = lh })
                .Where(x => eggProducerCodeValidator.Validate(x.LayingHouse.EggProducerCode))
                .ToList();

            externalProducers = supplierLayingHouses.Select(x => new Shared.Common.Models.EggProducer
            {
                Code = x.LayingHouse.EggProducerCode,
                EggProducerTypeCode = EggProducerTypeCode.External,
                Supplier = x.Supplier,                 // Set the Supplier header for external producers
                Location = null,
                EggProductionSystem = eggProductionSystems.First(eps => eps.Code.ToString() == x.LayingHouse.EggProducerCode.Substring(0, 1))
            }).ToList();
        }        
        
        // Internal producers come before external ones here, but the final order is set by the
        // sort below.
        allEggProducers = internalProducers.Concat(externalProducers);
        
        // Check again after concatenating the lists in case invalid codes snuck in(but shouldn't)
        allEggProducers = allEggProducers.Where(es => eggProducerCodeValidator.Validate(es.Code));

        // Only need to check the one filter
        if (filter.EggProductionSystemId != null)
        {
            // The result is discarded, but First throws if no production system has this id, so an
            // unknown id fails instead of returning an empty list.
            eggProductionSystems.First(egs => egs.Id == filter.EggProductionSystemId.Value);

            allEggProducers = allEggProducers.Where(es => es.EggProductionSystem.Id == filter.EggProductionSystemId);
        }

        // Sorting is by the enum order of EggProducerTypeCode first, then by production system
        // name, then by SupplierName.
        return allEggProducers
            .OrderBy(x => x.EggProducerTypeCode)
            .ThenBy(x => x.EggProductionSystem.Name)
            .ThenBy(x => x.SupplierName)
            .ToList();
    }
}
