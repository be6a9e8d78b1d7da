/*
 * A keyed cache: read an entry, get or build one through an async factory with an optional
 * lifetime, drop one, and build keys from scope, operation, includes and the deleted flag.
 */
namespace Shared.Interfaces;

public interface IServiceCache
{
    bool TryGet<T>(string key, out T value);
    Task<T> GetOrCreateAsync<T>(string key, TimeSpan? ttl, Func<CancellationToken, Task<T>> factory, CancellationToken ct = default);
    void Remove(string key);
    string BuildCacheKey(string scope, string operation, string[]? includes = null, bool includeDeleted = false);
    string BuildCacheKey<TScope>(string operation, string[]? includes = null, bool includeDeleted = false);
}
