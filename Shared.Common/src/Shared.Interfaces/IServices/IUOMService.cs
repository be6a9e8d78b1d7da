/*
 * Finds a unit of measure by id, or lists all of them.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IUOMService
{
    Task<UOM?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<UOM>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
