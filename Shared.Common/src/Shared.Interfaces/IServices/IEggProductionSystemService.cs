/*
 * Lists egg production systems, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IEggProductionSystemService
{
    Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
