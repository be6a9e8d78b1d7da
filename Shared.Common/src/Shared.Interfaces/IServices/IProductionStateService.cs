/*
 * Lists production states, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductionStateService
{
    Task<List<ProductionState>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
