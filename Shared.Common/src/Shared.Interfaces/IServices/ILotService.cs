/*
 * Finds a lot by id, with optional includes; null when absent.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ILotService
{
    Task<Lot?> FindByIdAsync(Guid id, string[]? includes = null);
}
