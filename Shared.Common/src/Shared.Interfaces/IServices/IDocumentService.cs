using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;

namespace Shared.Interfaces;

/// <summary>
/// Entries in GetOutstandingOrderDemandAsync's list are nullable, so callers must handle null.
/// </summary>
public interface IDocumentService
{
    Task<List<Document>> GetAllAsync(DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// DocumentValidator describes what a document must hold before it is saved.
    /// </summary>
    Task<Guid> SaveDocumentAsync(Document document);

    /// <summary>
    /// What confirmed customer orders promised from <paramref name="minPromisedDeliveryDate"/> on still ask for: one entry per
    /// order line, its quantity (in the line's unit) less what finished deliveries of that line took.
    /// </summary>
    Task<List<OutstandingOrderDemandEntry?>> GetOutstandingOrderDemandAsync(DateTime minPromisedDeliveryDate, Guid? eggProductionSystemId = null);
}
