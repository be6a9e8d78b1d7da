namespace Shared.Events.Interfaces;

/// <summary>
/// In EntityEventStore, Raise runs handlers synchronously and returns an already completed task.
/// </summary>
public interface IEntityEventStore
{
    /// <summary>Hands the event to every handler registered for its type or one of its base types.</summary>
    Task Raise<TEvent>(TEvent evt) where TEvent : notnull;

    /// <summary>Registers a handler until the returned object is disposed.</summary>
    IDisposable RegisterHandler<TEvent>(Action<TEvent> handler);
}
