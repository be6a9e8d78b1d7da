/*
 * Finds a series by id, with optional includes; null when absent.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ISeriesService
{
    Task<Series?> FindByIdAsync(Guid id, string[]? includes = null);
}
