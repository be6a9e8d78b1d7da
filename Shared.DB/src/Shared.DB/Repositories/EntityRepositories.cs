/*
 * Binds each named entity repository interface to the generic Repository over the scope's
 * AppDbContext; only the equipment repository changes any behaviour.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class EggGraderRepository(AppDbContext dbContext) : Repository<EggGrader>(dbContext), IEggGraderRepository;

public class EggGraderEquipmentRepository(AppDbContext dbContext) : Repository<EggGraderEquipment>(dbContext), IEggGraderEquipmentRepository
{
    /// <summary>An equipment goes with its consumables.</summary>
    public override async Task<bool> DeleteAsync(EggGraderEquipment entity)
    {
        // The consumables go first, so no consumable row refers to the equipment when its own row
        // is deleted; both deletes run straight against the database without loading rows.
        await _dbContext.EggGraderEquipmentConsumables.Where(c => c.EggGraderEquipmentId == entity.Id).ExecuteDeleteAsync();
        return await base.DeleteAsync(entity);
    }
}

public class EggGraderEquipmentConsumableRepository(AppDbContext dbContext)
    : Repository<EggGraderEquipmentConsumable>(dbContext), IEggGraderEquipmentConsumableRepository;

public class EggGraderLayingHouseRepository(AppDbContext dbContext) : Repository<EggGraderLayingHouse>(dbContext), IEggGraderLayingHouseRepository;

public class EggGraderProductMappingRepository(AppDbContext dbContext)
    : Repository<EggGraderProductMapping>(dbContext), IEggGraderProductMappingRepository;

public class ProductionBatchRepository(AppDbContext dbContext) : Repository<ProductionBatch>(dbContext), IProductionBatchRepository;
