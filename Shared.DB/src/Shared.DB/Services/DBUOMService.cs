/*
 * Binds units of measure to the shared base entity service as IUOMService, with no members of its
 * own.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBUOMService(AppDbContext dbContext, IRepository<UOM> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<UOM>(dbContext, repository, entityEventStore), IUOMService;
