/*
 * Serves product types through the shared entity service, handing it the context, the product type
 * repository and the event store.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBProductTypeService(AppDbContext dbContext, IRepository<ProductType> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<ProductType>(dbContext, repository, entityEventStore), IProductTypeService;
