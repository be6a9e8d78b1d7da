/*
 * Saves egg graders with their child rows, and loads consumables onto grader equipment. AddAsync
 * and UpdateAsync both go through _saveAsync. It swaps navigation objects for their foreign keys
 * and sets the child collections aside, then saves the grader row inside a transaction. Laying
 * houses, equipment (with each equipment's consumables) and product mappings are then reconciled
 * against the stored rows before the commit, and the entity event is raised only after _saveAsync
 * returns. LoadConsumableAsync runs one caller at a time through a static semaphore: it writes off
 * stock with availability at the equipment's track location to breakage, then moves one unit of
 * the chosen stock there.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Helpers;
using Shared.Common.ValueObjects;
using Shared.Common.Services;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Util;
using Shared.Common.Filters;
using System.Linq;

namespace Shared.DB.Services;

/// <summary>
/// Saving relies on the base class for _dbContext and _entityEventStore, and on the static
/// _saveGate declared at the bottom for LoadConsumableAsync.
/// </summary>
public class DBEggGraderService : DBBaseEntityService<EggGrader>, IEggGraderService
{
    private readonly IDocumentService _documentService;
    private readonly IEggGraderRepository _eggGraderRepository;
    private readonly IEggGraderEquipmentRepository _eggGraderEquipmentRepository;
    private readonly IEggGraderEquipmentConsumableRepository _eggGraderEquipmentConsumableRepository;
    private readonly IEggGraderLayingHouseRepository _eggGraderLayingHouseRepository;
    private readonly IEggGraderProductMappingRepository _eggGraderProductMappingRepository;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly IProductionRunService _productionRunService;
    private readonly SeriesHelperService _seriesHelperService;

    private readonly StockMovementHelperService _stockMovementHelperService;
    public DBEggGraderService(
        AppDbContext dbContext,
        IDocumentService documentService,
        IEggGraderRepository eggGraderRepository,
        IEggGraderEquipmentRepository eggGraderEquipmentRepository,
        IEggGraderEquipmentConsumableRepository eggGraderEquipmentConsumableRepository,
        IEggGraderLayingHouseRepository eggGraderLayingHouseRepository,
        IEggGraderProductMappingRepository eggGraderProductMappingRepository,
        IEntityEventStore entityEventStore,
        IInventoryService inventoryService,
        ILocationService locationService,
        IProductionRunService productionRunService,
        SeriesHelperService seriesHelperService,
        StockMovementHelperService stockMovementHelperService
    ) : base(dbContext, eggGraderRepository, entityEventStore)
    {
        _documentService = documentService;
        _eggGraderRepository = eggGraderRepository;
        _eggGraderEquipmentRepository = eggGraderEquipmentRepository;
        _eggGraderEquipmentConsumableRepository = eggGraderEquipmentConsumableRepository;
        _eggGraderLayingHouseRepository = eggGraderLayingHouseRepository;
        _eggGraderProductMappingRepository = eggGraderProductMappingRepository;
        _productionRunService = productionRunService;
        _inventoryService = inventoryService;
        _locationService = locationService;
        _seriesHelperService = seriesHelperService;
        _stockMovementHelperService = stockMovementHelperService;
    }

    /// <summary>
    /// Looks up a single grader by its Code column; includes is passed through unchanged to pick
    /// which navigations are loaded.
    /// </summary>
    public async Task<EggGrader> FindByCodeAsync(
        string code,
        string[]? includes = null)
    {
        return await _eggGraderRepository.FindByAsync(x => x.Code, code, includes);
    }

    /// <summary>
    /// The created event is raised only if _saveAsync returns, so a failed or rolled-back save
    /// raises no event.
    /// </summary>
    public override async Task<Guid> AddAsync(EggGrader eggGrader)
    {
        var guid = await _saveAsync(eggGrader);
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader, Guid>(guid));
        return guid;
    }

    /// <summary>
    /// Same flow as AddAsync; whether a row is inserted or updated is decided inside _saveAsync by
    /// eggGrader.Id, not by which of these two methods is called.
    /// </summary>
    public override async Task<Guid> UpdateAsync(EggGrader eggGrader)
    {
        var guid = await _saveAsync(eggGrader);
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(guid));
        return guid;
    }

    /// <summary>
    /// Writes the grader and all its child collections in one transaction; any exception rolls back
    /// everything, including child rows already written, and is rethrown.
    /// </summary>
    private async Task<Guid> _saveAsync(EggGrader eggGrader)
    {
        if (eggGrader == null)
        {
            throw new ArgumentNullException(nameof(eggGrader));
        }

        // Only the foreign key is kept and the navigation object is cleared, so saving the grader
        // writes the id rather than the related row.
        if (eggGrader.EggGraderType != null)
        {
            eggGrader.EggGraderTypeId = eggGrader.EggGraderType.Id;
            eggGrader.EggGraderType = null;
        }

        if (eggGrader.PackingCenterLocation != null)
        {
            eggGrader.PackingCenterLocationId = eggGrader.PackingCenterLocation.Id;
            eggGrader.PackingCenterLocation = null;
        }

        using var transaction = await _dbContext.Database.BeginTransactionAsync();
        try
        {
            // Child lists are taken off the grader before it is saved and synced afterwards, once
            // its Id is known. A null collection becomes an empty list, which makes the sync
            // delete every stored child of that kind.
            var eggGraderLayingHouses = eggGrader.LayingHouses ?? new();
            eggGrader.LayingHouses = null;

            var eggGraderEquipments = eggGrader.EggGraderEquipments ?? new();
            eggGrader.EggGraderEquipments = null;

            var eggGraderProductMappings = eggGrader.EggGraderProductMappings ?? new();
            eggGrader.EggGraderProductMappings = null;

            // A null Id means a new grader; the repository's returned entity replaces the local
            // one so the syncs below use its Id.
            if (eggGrader.Id == null)
            {
                eggGrader = await _eggGraderRepository.AddAsync(eggGrader);
            }
            else
            {
                // Updating a grader whose Id is not stored throws, which rolls the transaction
                // back.
                var existing = await _eggGraderRepository.FindByIdAsync(eggGrader.Id.Value);
                if (existing == null)
                {
                    throw new Exception("EggGrader not found");
                }

                // Track/lane layouts are parsed from both the stored and the incoming NumTracks
                // and mapping string. A changed layout is rejected only when the production run
                // service reports the grader as committed; unchanged layouts, or changes on an
                // uncommitted grader, pass through.
                var existingZoneLaneMapping = EggGraderUtil.ParseZoneLaneMappings(existing.NumTracks, existing.TrackGroupLaneMappingStr);
                var newZoneLaneMapping = EggGraderUtil.ParseZoneLaneMappings(eggGrader.NumTracks, eggGrader.TrackGroupLaneMappingStr);
                if (!EggGraderUtil.CompareZoneLaneMappings(existingZoneLaneMapping, newZoneLaneMapping))
                {
                    if (await _productionRunService.IsEggGraderCommittedAsync(eggGrader.Id.Value))
                    {
                        throw new Exception("Não é possível alterar configuração das pistas/linhas com a classificadora em uso");
                    }
                }
                eggGrader = await _eggGraderRepository.UpdateAsync(eggGrader);
            }

            // Order matters only in that all three syncs run after the grader row is saved, since
            // each writes eggGrader.Id into its children's foreign key.
            await SyncEggGraderLayingHouses(eggGrader, eggGraderLayingHouses);
            await SyncEggGraderEquipments(eggGrader, eggGraderEquipments);
            await SyncEggGraderProductMappings(eggGrader, eggGraderProductMappings);
            // The commit happens only after every sync has succeeded; Id.Value is safe here
            // because the grader was just added or found by Id.
            await transaction.CommitAsync();
            return eggGrader.Id.Value;
        }
        catch
        {
            // Rolls back the whole save, so no partial set of children stays stored, then rethrows
            // the original exception.
            await transaction.RollbackAsync();
            throw;
        }
    }

    #region EggGraderLayingHouse

    /// <summary>
    /// Replaces the stored laying houses of a grader with the incoming list. The duplicate check
    /// runs before any database work, so a list such as [location A, location B, location A] throws
    /// without changing anything. Null LocationIds group together, so two items without a location
    /// also count as duplicates.
    /// </summary>
    private async Task SyncEggGraderLayingHouses(EggGrader eggGrader, List<EggGraderLayingHouse> eggGraderLayingHouses)
    {
        // Validate the array first
        var duplicateLocationIds = eggGraderLayingHouses
                .GroupBy(layingHouse => layingHouse.LocationId)
                .Any(g => g.Count() > 1)
                ;
        if (duplicateLocationIds)
        {
            throw new InvalidOperationException($"Cannot have duplicate LocationId values for the same EggGrader.");
        }

        // Get existing records from the database
        var existingRecords = await _eggGraderLayingHouseRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id!);
        // Items are split by Id. Example: stored {1, 2, 3} and incoming {Id 2, Id null} delete 1
        // and 3, add the new item, and update 2. An incoming Id that matches no stored row still
        // goes down the update path.
        var recordsToAdd = eggGraderLayingHouses.Where(layingHouse => layingHouse.Id == null).ToList();
        var recordsToUpdate = eggGraderLayingHouses.Where(layingHouse => layingHouse.Id != null).ToList();
        var recordsToDelete = existingRecords.ExceptBy(recordsToUpdate.Select(layingHouse => layingHouse.Id), layingHouse => layingHouse.Id).ToList();
        // Deletes run before adds and updates.
        foreach (var layingHouse in recordsToDelete)
        {
            await _eggGraderLayingHouseRepository.DeleteAsync(layingHouse);
        }

        foreach (var layingHouse in recordsToAdd)
        {
            // The foreign key is overwritten from the parent, so any EggGraderId the caller set on
            // the item is ignored.
            layingHouse.EggGraderId = eggGrader.Id;
            await SaveEggGraderLayingHouseAsync(layingHouse);
        }

        foreach (var layingHouse in recordsToUpdate)
        {
            layingHouse.EggGraderId = eggGrader.Id;
            await SaveEggGraderLayingHouseAsync(layingHouse);
        }
    }

    /// <summary>
    /// The Location object is cleared without copying its Id, so LocationId must already be set on
    /// the item before it reaches here.
    /// </summary>
    private async Task SaveEggGraderLayingHouseAsync(EggGraderLayingHouse eggGraderLayingHouse)
    {
        eggGraderLayingHouse.Location = null;
        eggGraderLayingHouse.EggGrader = null;
        if (eggGraderLayingHouse.Id == null)
        {
            await _eggGraderLayingHouseRepository.AddAsync(eggGraderLayingHouse);
        }
        else
        {
            await _eggGraderLayingHouseRepository.UpdateAsync(eggGraderLayingHouse);
        }
    }

    #endregion

    #region EggGraderEquipment

    /// <summary>
    /// Same add/update/delete reconciliation as the laying houses, but with no duplicate check, so
    /// the incoming list may repeat equipment.
    /// </summary>
    private async Task SyncEggGraderEquipments(EggGrader eggGrader, List<EggGraderEquipment> eggGraderEquipments)
    {
        var existingRecords = await _eggGraderEquipmentRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id);
        var recordsToAdd = eggGraderEquipments.Where(equipment => equipment.Id == null).ToList();
        var recordsToUpdate = eggGraderEquipments.Where(equipment => equipment.Id != null).ToList();
        var recordsToDelete = existingRecords.ExceptBy(recordsToUpdate.Select(equipment => equipment.Id), equipment => equipment.Id).ToList();
        foreach (var equipment in recordsToDelete)
        {
            await _eggGraderEquipmentRepository.DeleteAsync(equipment);
        }

        foreach (var equipment in recordsToAdd)
        {
            equipment.EggGraderId = eggGrader.Id;
            await SaveEggGraderEquipmentAsync(equipment);
        }

        foreach (var equipment in recordsToUpdate)
        {
            equipment.EggGraderId = eggGrader.Id;
            await SaveEggGraderEquipmentAsync(equipment);
        }
    }

    /// <summary>
    /// Consumables are set aside before the equipment row is saved. They are synced afterwards
    /// using eggGraderEquipment.Id read from this same object, because the value returned by
    /// AddAsync is not kept.
    /// </summary>
    private async Task SaveEggGraderEquipmentAsync(EggGraderEquipment eggGraderEquipment)
    {
        eggGraderEquipment.EggGrader = null;

        var eggGraderEquipmentConsumables = eggGraderEquipment.EggGraderEquipmentConsumables ?? new();
        eggGraderEquipment.EggGraderEquipmentConsumables = null;

        if (eggGraderEquipment.Id == null)
        {
            await _eggGraderEquipmentRepository.AddAsync(eggGraderEquipment);
        }
        else
        {
            await _eggGraderEquipmentRepository.UpdateAsync(eggGraderEquipment);
        }

        await SyncEggGraderEquipmentConsumables(eggGraderEquipment, eggGraderEquipmentConsumables);
    }

    #endregion

    #region EggGraderEquipmentConsumable

    /// <summary>
    /// Reconciles the consumables of one equipment only. Stored rows are looked up by
    /// EggGraderEquipmentId, so deletions never reach consumables of other equipment.
    /// </summary>
    private async Task SyncEggGraderEquipmentConsumables(EggGraderEquipment eggGraderEquipment, List<EggGraderEquipmentConsumable> eggGraderEquipmentConsumables)
    {
        var existingRecords = await _eggGraderEquipmentConsumableRepository.GetByAsync(x => x.EggGraderEquipmentId, eggGraderEquipment.Id);
        var recordsToAdd = eggGraderEquipmentConsumables.Where(consumable => consumable.Id == null).ToList();
        var recordsToUpdate = eggGraderEquipmentConsumables.Where(consumable => consumable.Id != null).ToList();
        var recordsToDelete = existingRecords.ExceptBy(recordsToUpdate.Select(consumable => consumable.Id), consumable => consumable.Id).ToList();
        foreach (var consumable in recordsToDelete)
        {
            await _eggGraderEquipmentConsumableRepository.DeleteAsync(consumable);
        }

        foreach (var consumable in recordsToAdd)
        {
            consumable.EggGraderEquipmentId = eggGraderEquipment.Id;
            await SaveEggGraderEquipmentConsumableAsync(consumable);
        }

        foreach (var consumable in recordsToUpdate)
        {
            consumable.EggGraderEquipmentId = eggGraderEquipment.Id;
            await SaveEggGraderEquipmentConsumableAsync(consumable);
        }
    }

    /// <summary>
    /// Product and UOM are reduced to their ids in the same way as the grader's navigations, so
    /// only foreign keys are written.
    /// </summary>
    private async Task SaveEggGraderEquipmentConsumableAsync(EggGraderEquipmentConsumable eggGraderEquipmentConsumable)
    {
        eggGraderEquipmentConsumable.EggGraderEquipment = null;

        if (eggGraderEquipmentConsumable.Product != null)
        {
            eggGraderEquipmentConsumable.ProductId = eggGraderEquipmentConsumable.Product.Id;
            eggGraderEquipmentConsumable.Product = null;
        }

        if (eggGraderEquipmentConsumable.UOM != null)
        {
            eggGraderEquipmentConsumable.UOMId = eggGraderEquipmentConsumable.UOM.Id;
            eggGraderEquipmentConsumable.UOM = null;
        }

        if (eggGraderEquipmentConsumable.Id == null)
        {
            await _eggGraderEquipmentConsumableRepository.AddAsync(eggGraderEquipmentConsumable);
        }
        else
        {
            await _eggGraderEquipmentConsumableRepository.UpdateAsync(eggGraderEquipmentConsumable);
        }
    }

    #endregion

    #region EggGraderProductMapping

    /// <summary>
    /// Replaces the grader's product mappings. A repeated ProductId throws before any database
    /// call, and two mappings with a null ProductId also count as duplicates.
    /// </summary>
    private async Task SyncEggGraderProductMappings(EggGrader eggGrader, List<EggGraderProductMapping> eggGraderProductMappings)
    {
        // Validate the array first
        var duplicateProductIds = eggGraderProductMappings
                .GroupBy(mapping => mapping.ProductId)
                .Any(g => g.Count() > 1)
                ;
        if (duplicateProductIds)
        {
            throw new InvalidOperationException($"Cannot have duplicate ProductId values for the same EggGrader.");
        }

        // Get existing records from the database
        var existingRecords = await _eggGraderProductMappingRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id!);
        var recordsToAdd = eggGraderProductMappings.Where(mapping => mapping.Id == null).ToList();
        var recordsToUpdate = eggGraderProductMappings.Where(mapping => mapping.Id != null).ToList();
        var recordsToDelete = existingRecords.ExceptBy(recordsToUpdate.Select(mapping => mapping.Id), mapping => mapping.Id).ToList();
        foreach (var mapping in recordsToDelete)
        {
            await _eggGraderProductMappingRepository.DeleteAsync(mapping);
        }

        foreach (var mapping in recordsToAdd)
        {
            mapping.EggGraderId = eggGrader.Id;
            await SaveEggGraderProductMappingAsync(mapping);
        }

        foreach (var mapping in recordsToUpdate)
        {
            mapping.EggGraderId = eggGrader.Id;
            await SaveEggGraderProductMappingAsync(mapping);
        }
    }

    /// <summary>
    /// Both EggGraderProduct and Product are reduced to ids. When a Product object is present its
    /// Id overwrites any ProductId already on the mapping.
    /// </summary>
    private async Task SaveEggGraderProductMappingAsync(EggGraderProductMapping eggGraderProductMapping)
    {
        eggGraderProductMapping.EggGrader = null;
        if (eggGraderProductMapping.EggGraderProduct != null)
        {
            eggGraderProductMapping.EggGraderProductId = eggGraderProductMapping.EggGraderProduct.Id;
            eggGraderProductMapping.EggGraderProduct = null;
        }

        if (eggGraderProductMapping.Product != null)
        {
            eggGraderProductMapping.ProductId = eggGraderProductMapping.Product.Id;
            eggGraderProductMapping.Product = null;
        }

        if (eggGraderProductMapping.Id == null)
        {
            await _eggGraderProductMappingRepository.AddAsync(eggGraderProductMapping);
        }
        else
        {
            await _eggGraderProductMappingRepository.UpdateAsync(eggGraderProductMapping);
        }
    }

    #endregion

    /// <summary>
    /// Loads one consumable onto a grader's equipment. Stock currently at that equipment's track
    /// location is moved to breakage, then one unit of stockLevelReference is moved to the track.
    /// </summary>
    public async Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevelReference)
    {
        // The static semaphore is shared by all instances, so only one load runs at a time in the
        // process; the finally below releases it even when the body throws.
        await _saveGate.WaitAsync();
        try
        {
            // A transaction is opened only when none is active. Inside a caller's transaction this
            // stays null and commit or rollback is left to the caller.
            using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
            try
            {
                // ProductionRunIncludes is used so EggGraderEquipments is loaded for the lookup
                // below.
                var eggGrader = await _eggGraderRepository.FindByIdAsync(eggGraderId, EggGraderUtil.ProductionRunIncludes);
                if (eggGrader == null)
                {
                    throw new Exception("Classificador não encontrada");
                }

                // The equipment must belong to the given grader, otherwise the call fails even if
                // the equipment id exists elsewhere.
                var eggGraderEquipment = eggGrader.EggGraderEquipments?.FirstOrDefault(x => x.Id == eggGraderEquipmentId);
                if (eggGraderEquipment == null)
                {
                    throw new Exception("Equipamento não encontrada");
                }

                var virtualLocations = await _locationService.GetVirtualForEggGraderAsync(eggGraderId);
                // The target location is the grader's virtual location whose EggGraderTrackNum
                // equals the equipment's EggGraderTrack; the first match is used.
                var trackLocation = virtualLocations.FirstOrDefault(x => x.EggGraderTrackNum == eggGraderEquipment.EggGraderTrack);
                if (trackLocation == null)
                {
                    throw new Exception("Local virtual não encontrado");
                }

                // The same series is used for every stock movement document created below.
                var terminalSeries = await _seriesHelperService.DeduceProductionSeriesAsync(eggGraderId);

                // Stock is queried only for the requested product at the track location;
                // IncludeVirtual is needed because the track location is virtual.
                var inventoryFilter = new InventoryFilter()
                {
                    ProductIds = new() { stockLevelReference.ProductId },
                    LocationIds = new() { trackLocation.Id!.Value },
                    IncludeVirtual = true
                };
                var stockLevels = await _inventoryService.GetStockLevelsAsync(inventoryFilter, true, true);
                // This filter is deferred and evaluated by the foreach below, keeping only levels
                // with Available above zero.
                var stockLevelsWithStock = stockLevels.Where(x => x.Available > 0);

                foreach (var stockLevel in stockLevels)
                {
                    Console.WriteLine($"{stockLevel.Name} - {stockLevel.Quantity} - {stockLevel.Available} - {stockLevel.UOM.Name} | {stockLevel.Quantity} - {stockLevel.Available} - {stockLevel.UOM.Name}");
                }

                foreach (var stockLevel in stockLevelsWithStock)
                {
                    // Each matching level is moved to Location.BreakageLossId using its Quantity,
                    // not Available. For example, a level with Quantity 3 and Available 2 produces
                    // a document moving 3 to breakage.
                    var ms = await _stockMovementHelperService.CreateMSDocumentAsync(terminalSeries, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity, Location.BreakageLossId);
                    await _documentService.SaveDocumentAsync(ms);
                }

                // Only after the track is cleared is exactly one unit of the requested stock moved
                // onto the track location.
                var ms2 = await _stockMovementHelperService.CreateMSDocumentAsync(terminalSeries, stockLevelReference, 1, trackLocation.Id!.Value);
                await _documentService.SaveDocumentAsync(ms2);

                // Commits only a transaction this method opened.
                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }
            }
            catch
            {
                // Rolls back only its own transaction; a caller's transaction is left for the
                // caller, and the exception is rethrown either way.
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }
                throw;
            }
            return;
        }
        finally
        {
            _saveGate.Release();
        }
    }

    /// <summary>
    /// A single slot shared across all instances, used only by LoadConsumableAsync.
    /// </summary>
    private static readonly SemaphoreSlim _saveGate = new(1, 1);
}
