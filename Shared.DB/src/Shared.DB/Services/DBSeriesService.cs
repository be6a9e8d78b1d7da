/*
 * Exposes series through the shared base entity service as ISeriesService, adding no members of
 * its own.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBSeriesService(AppDbContext dbContext, IRepository<Series> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Series>(dbContext, repository, entityEventStore), ISeriesService;
