/*
 * Lists vehicles, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IVehicleService
{
    Task<List<Vehicle>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
