using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// What every entity service does: finds, lists, pages and saves its entity through its repository, raises
/// <see cref="EntityCreatedEvent{TEntity,TKey}"/>/<see cref="EntityUpdatedEvent{TEntity,TKey}"/>, and deletes softly.
/// </summary>
public abstract class DBBaseEntityService<T> where T : BaseDbEntity
{
    protected readonly AppDbContext _dbContext;
    protected readonly IRepository<T> _repository;
    protected readonly IEntityEventStore _entityEventStore;

    protected DBBaseEntityService(AppDbContext dbContext, IRepository<T> repository, IEntityEventStore entityEventStore)
    {
        _dbContext = dbContext;
        _repository = repository;
        _entityEventStore = entityEventStore;
    }

    /// <summary>The rows, not tracked, with the given navigation paths; deleted ones only when asked.</summary>
    protected IQueryable<T> Query(string[]? includes = null, bool includeDeleted = false) =>
        EntityWriter.Query<T>(_dbContext, includes).Where(e => includeDeleted || !e.IsDeleted);

    /// <summary>
    /// Finds by id with deleted rows included, as the repository does.
    /// </summary>
    public virtual Task<T?> FindByIdAsync(Guid id, string[]? includes = null) => _repository.FindByIdAsync(id, includes);

    public virtual Task<List<T>> GetAllAsync(string[]? includes = null, bool includeDeleted = false) =>
        Query(includes, includeDeleted).ToListAsync();

    /// <summary>One page (from 1) of the rows, oldest first; <paramref name="search"/> is looked for in every text column.</summary>
    public virtual async Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        // Soft-deleted rows never appear in a page.
        var query = Query(includes);
        if (!string.IsNullOrWhiteSpace(search))
        {
            var entity = Expression.Parameter(typeof(T));
            // Each mapped string property that has a CLR property gets one Contains test, with the
            // search text as a constant.
            var contains = typeof(string).GetMethod(nameof(string.Contains), [typeof(string)])!;
            // Starting from false and OR-ing the tests means an entity with no string properties
            // matches nothing rather than everything.
            var matches = _dbContext.Model.FindEntityType(typeof(T))!.GetProperties()
                .Where(p => p.ClrType == typeof(string) && p.PropertyInfo != null)
                .Select(p => (Expression)Expression.Call(Expression.Property(entity, p.PropertyInfo!), contains, Expression.Constant(search)))
                .Aggregate((Expression)Expression.Constant(false), Expression.OrElse);
            query = query.Where(Expression.Lambda<Func<T, bool>>(matches, entity));
        }

        return await PageAsync(query, pageNumber, pageSize);
    }

    /// <summary>
    /// One page (from 1; -1 is the last) of the query's rows, oldest first, with the count of them all; a page past
    /// either end serves the first or the last.
    /// </summary>
    protected static async Task<PaginatedResult<T>> PageAsync(IQueryable<T> query, int pageNumber, int pageSize)
    {
        // The count is taken before paging, so the clamp below knows the last page.
        var totalItems = await query.CountAsync();
        // Ceiling division: 25 rows at 10 per page give 3 pages, and 0 rows give 0. pageSize must
        // be above zero.
        var totalPages = (totalItems + pageSize - 1) / pageSize;
        // -1 means the last page. Out-of-range numbers are clamped: page 7 of 3 serves page 3,
        // page 0 serves page 1, and with no rows page 1 is served with TotalPages 0.
        pageNumber = Math.Clamp(pageNumber == -1 ? totalPages : pageNumber, 1, Math.Max(totalPages, 1));
        // Ordering by CreatedAt and then Id keeps rows with equal timestamps from moving between
        // pages.
        var items = await query.OrderBy(e => e.CreatedAt).ThenBy(e => e.Id)
            .Skip((pageNumber - 1) * pageSize).Take(pageSize).ToListAsync();
        return new PaginatedResult<T>
        {
            Items = items,
            TotalItems = totalItems,
            PageSize = pageSize,
            CurrentPage = pageNumber,
            TotalPages = totalPages
        };
    }

    /// <summary>
    /// The comparison is inclusive, so a row stamped exactly at dateTime comes back on the next
    /// call with that time. UpdatedAt is stamped in UTC.
    /// </summary>
    public virtual Task<List<T>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) =>
        Query(includes, includeDeleted).Where(e => e.UpdatedAt >= dateTime).ToListAsync();

    public virtual async Task<Guid> AddAsync(T entity)
    {
        // The repository fills in the id, so it is known once the save returns.
        var id = (await _repository.AddAsync(entity)).Id!.Value;
        // Raised only after the save has succeeded.
        await _entityEventStore.Raise(new EntityCreatedEvent<T, Guid>(id));
        return id;
    }

    public virtual async Task<Guid> UpdateAsync(T entity)
    {
        var id = (await _repository.UpdateAsync(entity)).Id!.Value;
        await _entityEventStore.Raise(new EntityUpdatedEvent<T, Guid>(id));
        return id;
    }

    /// <summary>
    /// A null id means a new row. Any id goes to update, so an id that matches no row makes the
    /// save fail.
    /// </summary>
    public virtual Task<Guid> SaveAsync(T entity) => entity.Id == null ? AddAsync(entity) : UpdateAsync(entity);

    /// <summary>Marks the row deleted; it stays for what refers to it.</summary>
    public virtual async Task<bool> DeleteAsync(T entity)
    {
        // Because of !IsDeleted, a second delete returns false and raises nothing. UpdatedAt moves
        // so GetUpdatedSinceAsync picks up the deletion.
        var deleted = await _dbContext.Set<T>().Where(e => e.Id == entity.Id && !e.IsDeleted)
            .ExecuteUpdateAsync(s => s.SetProperty(e => e.IsDeleted, true).SetProperty(e => e.UpdatedAt, DateTime.UtcNow)) > 0;
        if (deleted)
        {
            // The bulk update did not touch the passed instance, so it is brought in line with the
            // row here.
            entity.IsDeleted = true;
            // A soft delete is announced as an update, not as a deletion.
            await _entityEventStore.Raise(new EntityUpdatedEvent<T, Guid>(entity.Id!.Value));
        }
        return deleted;
    }
}
