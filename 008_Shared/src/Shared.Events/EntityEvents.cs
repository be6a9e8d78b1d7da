namespace Shared.Events;

/// <summary>An entity of type <typeparamref name="TEntity"/> was created or changed; handlers of this type receive both.</summary>
public record EntityChangedEvent<TEntity, TKey>(TKey EntityId);

public record EntityCreatedEvent<TEntity, TKey>(TKey EntityId) : EntityChangedEvent<TEntity, TKey>(EntityId);

public record EntityUpdatedEvent<TEntity, TKey>(TKey EntityId) : EntityChangedEvent<TEntity, TKey>(EntityId);
