/*
 * Wraps a database entity in an observable model that reads and writes it through _entity, with
 * GetEntity returning that same instance. SyncCollection mirrors model-side adds, removes and
 * resets onto the entity collection, never the reverse.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public abstract class BaseEntityModel<TEntity> : ObservableObject, IDisposable where TEntity : BaseDbEntity
{
    protected TEntity _entity;

    protected BaseEntityModel(TEntity entity)
    {
        _entity = entity;
    }

    public Guid? Id => _entity.Id;

    public TEntity GetEntity() => _entity;

    /// <summary>
    /// Fills the models from the entity collection and keeps the entity collection following the models' adds and removes.
    /// </summary>
    protected void SyncCollection<TChild, TModel>(ICollection<TChild> entities, ObservableCollection<TModel> models, Func<TChild, TModel> factory)
        where TChild : BaseDbEntity
        where TModel : BaseEntityModel<TChild>
    {
        // Runs before the handler is attached, so filling the models here does not add the
        // entities again.
        models.Clear();
        foreach (var entity in entities)
            models.Add(factory(entity));

        // Each call attaches a new handler that is never removed, so call it once per collection.
        models.CollectionChanged += (_, e) =>
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                entities.Clear();
                foreach (var model in models)
                    entities.Add(model.GetEntity());
                return;
            }
            // Replace and Move events carry both lists; a moved entity is removed and then added
            // again, at the end for a list, so entity order can drift from model order.
            foreach (TModel model in e.OldItems ?? Array.Empty<TModel>())
                entities.Remove(model.GetEntity());
            foreach (TModel model in e.NewItems ?? Array.Empty<TModel>())
                entities.Add(model.GetEntity());
        };
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// An empty hook that derived models may override; Dispose calls it with true.
    /// </summary>
    public virtual void Dispose(bool disposing)
    {
    }
}
