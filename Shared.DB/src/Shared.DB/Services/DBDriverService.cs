/*
 * Serves drivers with just the inherited entity operations: reading, paging, saving with change
 * events and marking rows deleted.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDriverService(AppDbContext dbContext, IRepository<Driver> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Driver>(dbContext, repository, entityEventStore), IDriverService;
