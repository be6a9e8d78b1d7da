// Stand-in for the ThrottleDebounce package (not served here): Debouncer.Debounce and RateLimitedFunc<T>.Invoke as
// the client calls them.
namespace ThrottleDebounce;

public static class Debouncer
{
    /// <summary>
    /// Wraps <paramref name="func"/> so that a burst of calls (each less than <paramref name="wait"/> after the last)
    /// runs it once: at the first call when <paramref name="leading"/>, after the last one when <paramref name="trailing"/>.
    /// </summary>
    public static RateLimitedFunc<TResult> Debounce<TResult>(Func<TResult> func, TimeSpan wait, bool leading = false, bool trailing = true) =>
        new(func, wait, leading, trailing);
}

public sealed class RateLimitedFunc<TResult>(Func<TResult> func, TimeSpan wait, bool leading, bool trailing) : IDisposable
{
    private readonly Lock _lock = new();
    private Timer? _timer;
    private bool _pending;
    private TResult? _lastResult;

    /// <summary>Asks for a run; returns what the latest run so far returned (default before any).</summary>
    public TResult? Invoke()
    {
        lock (_lock)
        {
            var runNow = _timer == null && leading;
            _pending = trailing && !runNow;
            if (_timer == null)
                _timer = new Timer(_ => OnWaitElapsed(), null, wait, Timeout.InfiniteTimeSpan);
            else
                _timer.Change(wait, Timeout.InfiniteTimeSpan);
            if (!runNow)
                return _lastResult;
        }
        return Run();
    }

    private void OnWaitElapsed()
    {
        bool run;
        lock (_lock)
        {
            run = _pending;
            _pending = false;
            _timer?.Dispose();
            _timer = null;
        }
        if (run)
            Run();
    }

    private TResult Run()
    {
        var result = func();
        lock (_lock)
            _lastResult = result;
        return result;
    }

    public void Dispose()
    {
        lock (_lock)
        {
            _timer?.Dispose();
            _timer = null;
            _pending = false;
        }
    }
}
