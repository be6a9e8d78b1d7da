/*
 * Exposes document types through the shared entity service, adding nothing: the same finds, pages,
 * event-raising saves and soft deletes.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentTypeService(AppDbContext dbContext, IRepository<DocumentType> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<DocumentType>(dbContext, repository, entityEventStore), IDocumentTypeService;
