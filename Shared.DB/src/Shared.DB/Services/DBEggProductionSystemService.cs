/*
 * Adds no behaviour of its own to the shared entity service, so egg production systems get its
 * lookups, paging, event-raising saves and soft deletes.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBEggProductionSystemService(AppDbContext dbContext, IRepository<EggProductionSystem> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<EggProductionSystem>(dbContext, repository, entityEventStore), IEggProductionSystemService;
