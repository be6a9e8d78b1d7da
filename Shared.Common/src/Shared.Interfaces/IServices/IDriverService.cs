/*
 * Lists drivers, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDriverService
{
    Task<List<Driver>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
