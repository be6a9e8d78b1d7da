/*
 * Keeps handlers together with their event types under a lock. Raise takes the handlers whose type
 * the event is an instance of, including its base types and interfaces, and runs them in order of
 * registration. A registration returns a disposable that removes it.
 */
using Shared.Common.Disposables;
using Shared.Events.Interfaces;

namespace Shared.Events;

/// <summary>The program's in-process event store: services raise entity events, view models and others handle them.</summary>
public class EntityEventStore : IEntityEventStore
{
    private readonly List<(Type EventType, Action<object> Handler)> _handlers = [];
    private readonly Lock _lock = new();

    public Task Raise<TEvent>(TEvent evt) where TEvent : notnull
    {
        Action<object>[] handlers;
        lock (_lock)
        {
            // Copying the handlers under the lock lets them register or dispose handlers while
            // they run without the list changing under the loop.
            handlers = _handlers.Where(h => h.EventType.IsInstanceOfType(evt)).Select(h => h.Handler).ToArray();
        }

        foreach (var handler in handlers)
        {
            handler(evt);
        }
        // Handlers run synchronously. An exception leaves Raise at once, and the handlers after it
        // do not run.
        return Task.CompletedTask;
    }

    public IDisposable RegisterHandler<TEvent>(Action<TEvent> handler)
    {
        (Type, Action<object>) registration = (typeof(TEvent), evt => handler((TEvent)evt));
        lock (_lock)
        {
            _handlers.Add(registration);
        }
        return new DisposableAction(() =>
        {
            lock (_lock)
            {
                // Each registration wraps the handler in a new lambda, so only this entry is
                // removed. Disposing a second time finds nothing to remove.
                _handlers.Remove(registration);
            }
        });
    }
}
