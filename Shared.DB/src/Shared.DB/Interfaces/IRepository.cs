using System.Linq.Expressions;
using Shared.Common.Entities;

namespace Shared.DB.Interfaces;

/// <summary>
/// Reads and writes one table. Reads don't track, so an entity read here can be handed back to Update/Delete
/// beside other instances of the same row; writes store the entity alone, never what its navigations reach.
/// </summary>
public interface IRepository<T> where T : BaseDbEntity
{
    /// <summary>
    /// Unlike FindByAsync and GetByAsync, this also finds rows marked deleted.
    /// </summary>
    Task<T?> FindByIdAsync(Guid id, string[]? includes = null);

    /// <summary>The first row, not deleted, whose property equals the value.</summary>
    Task<T?> FindByAsync<TProp>(Expression<Func<T, TProp>> selector, TProp value, string[]? includes = null);

    /// <summary>The rows, not deleted, whose property equals the value.</summary>
    Task<List<T>> GetByAsync<TProp>(Expression<Func<T, TProp>> selector, TProp value, string[]? includes = null);

    /// <summary>
    /// AddAsync gives the passed instance an id when it has none and returns that same instance.
    /// UpdateAsync requires an id.
    /// </summary>
    Task<T> AddAsync(T entity);
    Task<T> UpdateAsync(T entity);
    /// <summary>
    /// Removes the row from the table rather than marking it deleted. Returns true only when a row
    /// was removed.
    /// </summary>
    Task<bool> DeleteAsync(T entity);
}
