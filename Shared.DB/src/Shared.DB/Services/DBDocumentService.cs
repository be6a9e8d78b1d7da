/*
 * Serves documents. On top of the shared entity service it filters document lists, saves a
 * document together with its lines and their allocations as one unit of work, and works out
 * outstanding demand. SaveDocumentAsync stages every row inside the callback given to
 * EntityWriter.SaveAsync. Only after that save returns does it raise a single created or updated
 * event for the document. GetOutstandingOrderDemandAsync reads ConfirmedId lines of ECId documents
 * and subtracts what the FinishedId lines of EXId documents that point back to them add up to.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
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
        // An empty list of status ids keeps no document, while a null list keeps them all.
        if (filter?.DocumentStatusIds != null)
        {
            query = query.Where(d => filter.DocumentStatusIds.Contains(d.DocumentStatusId!.Value));
        }
        if (filter?.MinPromisedDeliveryDate != null)
        {
            // Documents with no PromisedDeliveryDate drop out once this filter is set, because a
            // comparison with null is never true.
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
        // Taken before the save, because the code below relies on staging to give a new document
        // its Id. After that, the null check could no longer tell a new document from an existing
        // one.
        var isNew = document.Id == null;
        await EntityWriter.SaveAsync(_dbContext, () =>
        {
            // The document is staged before its lines so that its Id can be stamped on each line
            // and allocation.
            EntityWriter.Stage(_dbContext, document, isNew);
            foreach (var line in document.DocumentLines)
            {
                // This overwrites any DocumentId the line carried, and allocations are likewise
                // pointed at this document and at their line.
                line.DocumentId = document.Id;
                // A row without an Id is staged as new and any other as an update. Only rows still
                // in the collections are staged here.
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
        // One event covers the whole document, and its type is chosen by isNew. No events are
        // raised for the lines or allocations themselves.
        EntityChangedEvent<Document, Guid> changed = isNew ? new EntityCreatedEvent<Document, Guid>(id) : new EntityUpdatedEvent<Document, Guid>(id);
        await _entityEventStore.Raise(changed);
        return id;
    }

    /// <summary>
    /// Entries in the returned list are never null, despite the nullable element type.
    /// </summary>
    public async Task<List<OutstandingOrderDemandEntry?>> GetOutstandingOrderDemandAsync(DateTime minPromisedDeliveryDate, Guid? eggProductionSystemId = null)
    {
        // Keeps undeleted lines that have a product and sit on undeleted ECId documents in
        // ConfirmedId status, promised on or after the date. A null eggProductionSystemId keeps
        // every production system, and customers and product units are loaded along for the
        // entries.
        var orderLines = await _dbContext.DocumentLines.AsNoTracking()
            .Include(l => l.Document).ThenInclude(d => d!.Customer)
            .Include(l => l.Product).ThenInclude(p => p!.ProductUoms)
            .Where(l => !l.IsDeleted && !l.Document!.IsDeleted && l.ProductId != null
                        && l.Document.DocumentTypeId == DocumentType.ECId && l.Document.DocumentStatusId == DocumentStatus.ConfirmedId
                        && l.Document.PromisedDeliveryDate >= minPromisedDeliveryDate
                        && (eggProductionSystemId == null || l.Product!.EggProductionSystemId == eggProductionSystemId))
            .ToListAsync();
        // Sums, per origin line, the quantity of undeleted lines on undeleted EXId documents in
        // FinishedId status that refer to it through OriginDocumentLineId. A line with no such
        // rows counts 0 below.
        var orderLineIds = orderLines.Select(l => l.Id).ToList();
        var delivered = await _dbContext.DocumentLines.AsNoTracking()
            .Where(l => !l.IsDeleted && !l.Document!.IsDeleted && orderLineIds.Contains(l.OriginDocumentLineId)
                        && l.Document.DocumentTypeId == DocumentType.EXId && l.Document.DocumentStatusId == DocumentStatus.FinishedId)
            .GroupBy(l => l.OriginDocumentLineId!.Value)
            .Select(g => new { OrderLineId = g.Key, Quantity = g.Sum(l => l.Quantity) })
            .ToDictionaryAsync(x => x.OrderLineId, x => x.Quantity);
        // One instance per unit, so that entries of the same product and unit group together.
        var uomIds = orderLines.Select(l => l.UOMId).Distinct().ToList();
        var uoms = await _dbContext.UOM.AsNoTracking().Where(u => uomIds.Contains(u.Id)).ToDictionaryAsync(u => u.Id!.Value);

        // Example: a quantity of 10 with finished lines of 4 and 3 pointing to it leaves 3, while
        // 10 against 10 or more drops the line out.
        return orderLines
            .Select(l => (Line: l, Quantity: l.Quantity - delivered.GetValueOrDefault(l.Id!.Value)))
            .Where(x => x.Quantity > 0)
            .Select(x => (OutstandingOrderDemandEntry?)new OutstandingOrderDemandEntry
            {
                // A null UOMId, or one that did not load, gives a null Uom.
                Product = x.Line.Product,
                Uom = x.Line.UOMId is Guid uomId ? uoms.GetValueOrDefault(uomId) : null,
                Customer = x.Line.Document!.Customer,
                PromisedDeliveryDate = x.Line.Document.PromisedDeliveryDate,
                TotalQuantity = x.Quantity
            })
            .ToList();
    }
}
