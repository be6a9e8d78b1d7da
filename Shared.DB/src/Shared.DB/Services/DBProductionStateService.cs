/*
 * Binds production states to the shared base entity service as IProductionStateService, with no
 * behaviour beyond what the base class gives.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductionStateService(AppDbContext dbContext, IRepository<ProductionState> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<ProductionState>(dbContext, repository, entityEventStore), IProductionStateService;
