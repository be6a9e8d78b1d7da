/*
 * Serves document lines through the shared entity service alone: finds, lists, pages, saves
 * raising change events, and soft deletes.
 */
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentLineService(AppDbContext dbContext, IRepository<DocumentLine> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<DocumentLine>(dbContext, repository, entityEventStore), IDocumentLineService;
