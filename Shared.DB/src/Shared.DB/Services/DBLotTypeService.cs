using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// No members beyond DBBaseEntityService; lot types get the shared entity operations.
/// </summary>
public class DBLotTypeService(AppDbContext dbContext, IRepository<LotType> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<LotType>(dbContext, repository, entityEventStore), ILotTypeService;
