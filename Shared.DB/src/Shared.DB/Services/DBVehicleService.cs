/*
 * Exposes vehicles through the shared base entity service as IVehicleService, with no behaviour
 * beyond the base class.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBVehicleService(AppDbContext dbContext, IRepository<Vehicle> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Vehicle>(dbContext, repository, entityEventStore), IVehicleService;
