/*
 * Gives document statuses the shared entity behaviour only: lookup by id, lists, pages,
 * event-raising saves and soft deletes.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentStatusService(AppDbContext dbContext, IRepository<DocumentStatus> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<DocumentStatus>(dbContext, repository, entityEventStore), IDocumentStatusService;
