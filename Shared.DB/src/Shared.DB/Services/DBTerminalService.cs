/*
 * Serves terminals through the shared base entity service under ITerminalService, with nothing
 * beyond the base class.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBTerminalService(AppDbContext dbContext, IRepository<Terminal> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Terminal>(dbContext, repository, entityEventStore), ITerminalService;
