/*
 * Lists document statuses, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentStatusService
{
    Task<List<DocumentStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
