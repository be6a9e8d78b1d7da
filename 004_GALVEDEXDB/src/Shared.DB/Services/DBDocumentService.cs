using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBDocumentService(AppDbContext dbContext, IRepository<Document> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Document>(dbContext, repository, entityEventStore), IDocumentService
{
    public Task<List<Document>> GetAllAsync(DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var query = Query(includes, includeDeleted);
        if (filter?.DocumentTypeId != null)
        {
            query = query.Where(d => d.DocumentTypeId == filter.DocumentTypeId);
        }
        if (filter?.DocumentStatusIds != null)
        {
            query = query.Where(d => filter.DocumentStatusIds.Contains(d.DocumentStatusId!.Value));
        }
        if (filter?.MinPromisedDeliveryDate != null)
        {
            query = query.Where(d => d.PromisedDeliveryDate >= filter.MinPromisedDeliveryDate);
        }
        return query.ToListAsync();
    }

    /// <summary>
    /// Saves the document with its lines and their allocations (new ones added, the others updated), in one go.
    /// Entities they refer to (type, status, products, lots, locations, …) are referred to by their ids.
    /// </summary>
    public async Task<Guid> SaveDocumentAsync(Document document)
    {
        var isNew = document.Id == null;
        await EntityWriter.SaveAsync(_dbContext, () =>
        {
            EntityWriter.Stage(_dbContext, document, isNew);
            foreach (var line in document.DocumentLines)
            {
                line.DocumentId = document.Id;
                EntityWriter.Stage(_dbContext, line, line.Id == null);
                foreach (var allocation in line.DocumentLineAllocations)
                {
                    allocation.DocumentId = document.Id;
                    allocation.DocumentLineId = line.Id;
                    EntityWriter.Stage(_dbContext, allocation, allocation.Id == null);
                }
            }
        });

        var id = document.Id!.Value;
        EntityChangedEvent<Document, Guid> changed = isNew ? new EntityCreatedEvent<Document, Guid>(id) : new EntityUpdatedEvent<Document, Guid>(id);
        await _entityEventStore.Raise(changed);
        return id;
    }
}
