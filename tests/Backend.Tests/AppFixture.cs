using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests;

/// <summary>
/// The program, started once through its own Program for every test of the collection, on a fresh SQLite file of its
/// own (the start migrates it), never on the developer's database.
/// </summary>
public class AppFixture : WebApplicationFactory<Program>
{
    /// <summary>
    /// A new name for each fixture, so a run never reuses a file left over from another run.
    /// </summary>
    public string DatabasePath { get; } = Path.Combine(Path.GetTempPath(), $"backend-tests-{Guid.NewGuid():N}.db");

    /// <summary>
    /// Creating the client starts the host, and so migrates the file, before any test runs.
    /// </summary>
    public AppFixture() => CreateClient();

    /// <summary>
    /// Pooling is off so that closing a connection releases the file; otherwise File.Delete below
    /// could fail.
    /// </summary>
    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Sqlite", $"Data Source={DatabasePath};Pooling=False");

    protected override void Dispose(bool disposing)
    {
        // The host is stopped first, so its connections are closed before the file is deleted.
        base.Dispose(disposing);
        File.Delete(DatabasePath);
    }
}

[CollectionDefinition(Name)]
public class AppCollection : ICollectionFixture<AppFixture>
{
    public const string Name = "app";
}
