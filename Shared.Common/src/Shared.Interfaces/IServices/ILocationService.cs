/*
 * Reads locations: one by id (null if absent), all of them under an optional filter, and the
 * virtual ones for a given egg grader.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface ILocationService
{
    Task<Location?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Location>> GetAllAsync(LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId);
}
