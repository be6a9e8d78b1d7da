using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Backend.Tests;

/// <summary>A test on the running program's services, in a service scope of its own.</summary>
public abstract class ServiceTest(AppFixture app)
{
    /// <summary>
    /// xUnit builds a new test class instance for each test, so every test gets its own service
    /// scope.
    /// </summary>
    private readonly IServiceProvider _services = app.Services.CreateScope().ServiceProvider;

    protected T Get<T>() where T : notnull => _services.GetRequiredService<T>();

    /// <summary>
    /// The first 10 hex digits of a new Guid, upper-cased, such as "3F2A9C01B7", so that tests
    /// sharing the database never clash on codes.
    /// </summary>
    protected static string NewCode() => Guid.NewGuid().ToString("N")[..10].ToUpperInvariant();

    protected Task<T> AddAsync<T>(T entity) where T : BaseDbEntity => Get<IRepository<T>>().AddAsync(entity);
}
