/*
 * Generic repository over one entity set: reads go through EntityWriter.Query with the requested
 * includes and no tracking, and writes go through EntityWriter, which stages the one entity and
 * clears the tracker after saving.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class Repository<T>(AppDbContext dbContext) : IRepository<T> where T : BaseDbEntity
{
    protected readonly AppDbContext _dbContext = dbContext;

    /// <summary>
    /// Unlike FindByAsync and GetByAsync, this does not filter on IsDeleted, so a deleted row is
    /// still returned by its id.
    /// </summary>
    public Task<T?> FindByIdAsync(Guid id, string[]? includes = null) =>
        EntityWriter.Query<T>(_dbContext, includes).FirstOrDefaultAsync(e => e.Id == id);

    public Task<T?> FindByAsync<TProp>(Expression<Func<T, TProp>> selector, TProp value, string[]? includes = null) =>
        EntityWriter.Query<T>(_dbContext, includes).Where(e => !e.IsDeleted).FirstOrDefaultAsync(Equal(selector, value));

    public Task<List<T>> GetByAsync<TProp>(Expression<Func<T, TProp>> selector, TProp value, string[]? includes = null) =>
        EntityWriter.Query<T>(_dbContext, includes).Where(e => !e.IsDeleted).Where(Equal(selector, value)).ToListAsync();

    public async Task<T> AddAsync(T entity)
    {
        await EntityWriter.SaveAsync(_dbContext, () => EntityWriter.Stage(_dbContext, entity, isNew: true));
        return entity;
    }

    public async Task<T> UpdateAsync(T entity)
    {
        // An update needs an id, whereas AddAsync lets Stage assign one when it is missing.
        ArgumentNullException.ThrowIfNull(entity.Id);
        await EntityWriter.SaveAsync(_dbContext, () => EntityWriter.Stage(_dbContext, entity, isNew: false));
        return entity;
    }

    /// <summary>
    /// Deletes by id straight in the database without loading the row and reports whether any row
    /// went; a row already gone gives false.
    /// </summary>
    public virtual async Task<bool> DeleteAsync(T entity) =>
        await _dbContext.Set<T>().Where(e => e.Id == entity.Id).ExecuteDeleteAsync() > 0;

    /// <summary>selector(e) == value, with the value as a query parameter.</summary>
    private static Expression<Func<T, bool>> Equal<TProp>(Expression<Func<T, TProp>> selector, TProp value)
    {
        // Reading value through a closure makes EF Core send it as a query parameter rather than a
        // constant in the SQL.
        Expression<Func<TProp>> parameter = () => value;
        return Expression.Lambda<Func<T, bool>>(Expression.Equal(selector.Body, parameter.Body), selector.Parameters);
    }
}
