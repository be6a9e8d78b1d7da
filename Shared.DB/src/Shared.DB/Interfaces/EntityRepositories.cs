/*
 * One repository interface per entity, so each can be injected on its own; none adds members to
 * IRepository.
 */
using Shared.Common.Entities;

namespace Shared.DB.Interfaces;

public interface IEggGraderRepository : IRepository<EggGrader>;

public interface IEggGraderEquipmentRepository : IRepository<EggGraderEquipment>;

public interface IEggGraderEquipmentConsumableRepository : IRepository<EggGraderEquipmentConsumable>;

public interface IEggGraderLayingHouseRepository : IRepository<EggGraderLayingHouse>;

public interface IEggGraderProductMappingRepository : IRepository<EggGraderProductMapping>;

public interface IProductionBatchRepository : IRepository<ProductionBatch>;
