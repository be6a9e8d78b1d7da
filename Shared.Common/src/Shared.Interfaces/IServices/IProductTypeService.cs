/*
 * Lists product types, optionally with includes and deleted rows.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductTypeService
{
    Task<List<ProductType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
