using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Shared.Common.Entities;
using Shared.Data.DbContexts;

namespace Shared.DB.Repositories;

/// <summary>Writes rows one by one: each entity staged is stored alone, its references by their ids.</summary>
internal static class EntityWriter
{
    /// <summary>
    /// Stages the entity as a new row (given an id if it has none) or a changed one. References that carry an id set
    /// their foreign keys; what the navigations reach is not written (it is saved on its own).
    /// </summary>
    public static void Stage(AppDbContext dbContext, BaseDbEntity entity, bool isNew)
    {
        // One timestamp for both stamps, so a new row starts with CreatedAt equal to UpdatedAt.
        var now = DateTime.UtcNow;
        if (isNew)
        {
            // An id already set by the caller is kept, so a row can be added under a known id.
            entity.Id ??= Guid.NewGuid();
            entity.CreatedAt = now;
        }
        entity.UpdatedAt = now;

        var entry = dbContext.Entry(entity);
        // Only references on the dependent side that carry an id are copied into the foreign key.
        // A reference without an id leaves the key as it is.
        foreach (var reference in entry.References)
        {
            if (reference.Metadata is INavigation { IsOnDependent: true } navigation
                && reference.CurrentValue is BaseDbEntity { Id: not null } target)
            {
                // Only the first foreign key property is set, so this covers single-column keys.
                navigation.ForeignKey.Properties[0].PropertyInfo!.SetValue(entity, target.Id);
            }
        }

        // Setting the state on this entry alone leaves related entities untracked, so they are not
        // written.
        entry.State = isNew ? EntityState.Added : EntityState.Modified;
        if (!isNew)
        {
            // An update never overwrites CreatedAt, whatever value the passed entity carries.
            entry.Property(nameof(BaseDbEntity.CreatedAt)).IsModified = false;
        }
    }

    /// <summary>Stages the rows and saves them; the context tracks nothing afterwards.</summary>
    public static async Task SaveAsync(AppDbContext dbContext, Action stage)
    {
        // With detection off, the navigations are not scanned, and only the states set by Stage
        // are saved.
        dbContext.ChangeTracker.AutoDetectChangesEnabled = false;
        try
        {
            stage();
            await dbContext.SaveChangesAsync();
        }
        finally
        {
            // Cleared even when the save fails, so the next call on this scoped context starts
            // with nothing tracked. A row read again can then be staged without an identity clash.
            dbContext.ChangeTracker.Clear();
            dbContext.ChangeTracker.AutoDetectChangesEnabled = true;
        }
    }

    /// <summary>The set with the given navigation paths included, not tracked.</summary>
    public static IQueryable<T> Query<T>(AppDbContext dbContext, string[]? includes) where T : BaseDbEntity
    {
        var query = dbContext.Set<T>().AsNoTracking();
        // A null list includes nothing.
        foreach (var include in includes ?? [])
        {
            query = query.Include(include);
        }
        return query;
    }
}
