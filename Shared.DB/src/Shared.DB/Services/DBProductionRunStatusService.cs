/*
 * Exposes production run statuses through the shared base entity service and the
 * IProductionRunStatusService interface, adding no members of its own.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductionRunStatusService(AppDbContext dbContext, IRepository<ProductionRunStatus> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<ProductionRunStatus>(dbContext, repository, entityEventStore), IProductionRunStatusService;
