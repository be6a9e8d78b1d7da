/*
 * Lists document types, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentTypeService
{
    Task<List<DocumentType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
