/*
 * Serves production batches through the shared entity service, handing it the context, the batch
 * repository and the event store.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductionBatchService(AppDbContext dbContext, IProductionBatchRepository productionBatchRepository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<ProductionBatch>(dbContext, productionBatchRepository, entityEventStore), IProductionBatchService;
