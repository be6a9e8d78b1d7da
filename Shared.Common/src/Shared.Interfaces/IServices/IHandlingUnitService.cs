/*
 * Finds a handling unit by id or by label code, null when none matches, and saves one, yielding a
 * Guid.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IHandlingUnitService
{
    Task<HandlingUnit?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null);
    Task<Guid> SaveAsync(HandlingUnit handlingUnit);
}
