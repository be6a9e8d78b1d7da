/*
 * Serves production run supply statuses through the shared base entity service under
 * IProductionRunSupplyStatusService; every operation comes from that base class.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductionRunSupplyStatusService(AppDbContext dbContext, IRepository<ProductionRunSupplyStatus> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<ProductionRunSupplyStatus>(dbContext, repository, entityEventStore), IProductionRunSupplyStatusService;
