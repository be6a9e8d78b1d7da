using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Lots use only the operations DBBaseEntityService provides; nothing is added here.
/// </summary>
public class DBLotService(AppDbContext dbContext, IRepository<Lot> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Lot>(dbContext, repository, entityEventStore), ILotService;
