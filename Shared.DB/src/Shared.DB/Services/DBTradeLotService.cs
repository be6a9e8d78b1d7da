/*
 * Exposes trade lots through the shared base entity service as ITradeLotService, adding no members
 * of its own.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBTradeLotService(AppDbContext dbContext, IRepository<TradeLot> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<TradeLot>(dbContext, repository, entityEventStore), ITradeLotService;
