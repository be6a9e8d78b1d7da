/*
 * Serves users through the shared base entity service under IUserService, adding nothing to the
 * base class.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBUserService(AppDbContext dbContext, IRepository<User> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<User>(dbContext, repository, entityEventStore), IUserService;
