namespace Shared.Events;

/// <summary>Entities of type <typeparamref name="TEntity"/> were created or changed; handlers of this type receive every such change.</summary>
public record EntitiesChangedEvent<TEntity, TKey>;

/// <summary>An entity of type <typeparamref name="TEntity"/> was created or changed; handlers of this type receive both.</summary>
public record EntityChangedEvent<TEntity, TKey>(TKey EntityId) : EntitiesChangedEvent<TEntity, TKey>;

/// <summary>
/// Reaches handlers for EntityCreatedEvent, EntityChangedEvent and EntitiesChangedEvent with the
/// same type arguments.
/// </summary>
public record EntityCreatedEvent<TEntity, TKey>(TKey EntityId) : EntityChangedEvent<TEntity, TKey>(EntityId);

/// <summary>
/// Updates likewise reach changed and entities-changed handlers, never created ones.
/// </summary>
public record EntityUpdatedEvent<TEntity, TKey>(TKey EntityId) : EntityChangedEvent<TEntity, TKey>(EntityId);
