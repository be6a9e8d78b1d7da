/*
 * Lists suppliers under an optional filter, with optional includes and deleted rows.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Interfaces;

public interface ISupplierService
{
    Task<List<Supplier>> GetAllAsync(SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
}
