/*
 * Loads all addresses asynchronously, with optional includes and a flag for deleted records.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IAddressService
{
    Task<List<Address>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
