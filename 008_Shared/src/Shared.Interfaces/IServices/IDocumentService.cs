using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface IDocumentService
{
    Task<List<Document>> GetAllAsync(DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<Guid> SaveDocumentAsync(Document document);
}
