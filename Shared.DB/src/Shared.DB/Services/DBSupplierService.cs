/*
 * Lists suppliers from the base service's query, which applies includes and the soft-delete
 * switch, optionally narrowed by whether they have laying houses.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.DB.Services;

public class DBSupplierService(AppDbContext dbContext, IRepository<Supplier> repository, IEntityEventStore entityEventStore)
    : DBBaseEntityService<Supplier>(dbContext, repository, entityEventStore), ISupplierService
{
    public Task<List<Supplier>> GetAllAsync(SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var query = Query(includes, includeDeleted);
        // A null filter or a null flag leaves the list unfiltered. True keeps suppliers with a
        // live laying house; false keeps suppliers whose laying houses are all deleted or absent.
        if (filter?.HasLayingHouses is bool hasLayingHouses)
        {
            query = query.Where(s => s.SupplierLayingHouses!.Any(lh => !lh.IsDeleted) == hasLayingHouses);
        }
        return query.ToListAsync();
    }
}
