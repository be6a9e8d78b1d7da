/*
 * Wraps an IMemoryCache so that callers missing the same key at the same time wait for one factory
 * call instead of each running it, and builds stable string keys for lookups. GetOrCreateAsync
 * checks the cache without locking, then waits on the key's semaphore from _gates and checks again
 * before calling the factory and storing its result. Dispose releases those semaphores.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Caching.Memory;
using Shared.Interfaces;

namespace Shared.Common.Caching;

public sealed class MemoryServiceCache(IMemoryCache cache) : IServiceCache, IDisposable
{
    private readonly IMemoryCache _cache = cache;
    /// <summary>
    /// One semaphore per key, created on the first slow-path miss and kept until Dispose clears the
    /// dictionary.
    /// </summary>
    private readonly ConcurrentDictionary<string, SemaphoreSlim> _gates = new();

    public bool TryGet<T>(string key, out T value)
        => _cache.TryGetValue(key, out value!);

    public async Task<T> GetOrCreateAsync<T>(
        string key,
        TimeSpan? ttl,
        Func<CancellationToken, Task<T>> factory,
        CancellationToken ct = default)
    {
        //Fast path (no lock)
        if (_cache.TryGetValue(key, out var obj) && obj is T hit)
        {
            // A stored object that is not a T counts as a miss, so the factory runs and its value
            // overwrites the entry.
            return hit;
        }

        //Slow path (single flight per key)
        var gate = _gates.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        // If ct is cancelled here, the exception leaves before the try, so a gate that was never
        // acquired is not released.
        await gate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            // Double-check after acquiring the gate
            if (_cache.TryGetValue(key, out obj) && obj is T hit2)
                return hit2;

            // If the factory throws, nothing is cached and the finally block frees the gate, so
            // the next caller calls the factory again.
            var value = await factory(ct).ConfigureAwait(false);

            var opts = new MemoryCacheEntryOptions();
            // With a null ttl, no absolute expiration is set on the entry.
            if (ttl is not null)
            {
                opts.SetAbsoluteExpiration(ttl.Value);
            }

            _cache.Set(key, value, opts);
            return value;
        }
        finally
        {
            gate.Release();
        }
    }

    /// <summary>
    /// Only the cached value goes; the key's gate stays in _gates.
    /// </summary>
    public void Remove(string key) => _cache.Remove(key);

    public void Dispose()
    {
        foreach (var gate in _gates.Values)
        {
            gate.Dispose();
        }
        _gates.Clear();
    }

    public string BuildCacheKey(string scope,
                                string operation,
                                string[]? includes = null,
                                bool includeDeleted = false)
    {
        var includesKey = NormalizeIncludes(includes);
        // ex: "products.v2;GetAsync;includes=uoms|locations;includeDeleted=false"
        return $"{scope};{operation};includes={includesKey};includeDeleted={includeDeleted}";
    }

    /// <summary>
    /// Uses the type's simple Name, so same-named types in different namespaces share a scope.
    /// </summary>
    public string BuildCacheKey<TScope>(string operation,
                                        string[]? includes = null,
                                        bool includeDeleted = false)
        => BuildCacheKey(typeof(TScope).Name, operation, includes, includeDeleted);

    private static string NormalizeIncludes(IEnumerable<string>? includes)
    {
        if (includes is null) 
            return "<none>";

        var list = includes.Select(s => s?.Trim())
            .Where(s => !string.IsNullOrWhiteSpace(s))!
            .ToArray();
        
        //normalize to lower, distinct and sorted for stable key
        var normalized = list!
            .Select(s => s!.ToLowerInvariant())
            .Distinct()
            .OrderBy(s => s)
            .ToArray();

        return normalized.Length == 0 ? "<none>" : string.Join("|", normalized);
    }
}
