/*
 * Checks shared services built directly, without the application host. VelopackService finds
 * update packages in a temporary updates folder. MemoryServiceCache calls its factory once per key
 * even under concurrent requests and builds normalised keys. IconAttribute looks up the icon text
 * of FontAwesomeIcon members. Each test gets its own temp folder, which Dispose deletes
 * afterwards.
 */
using System.IO.Compression;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using NuGet.Versioning;
using Shared.Common.Caching;
using Shared.Common.Enums;
using Shared.Services;
using Shared.Ui.Attributes;
using Shared.Ui.Enums;

namespace Backend.Tests;

public class SharedCommonServiceTests : IDisposable
{
    /// <summary>
    /// A new class instance per test means a new temp folder per test.
    /// </summary>
    private readonly string _updates = Directory.CreateTempSubdirectory("updates").FullName;

    /// <summary>
    /// Recursive delete removes the package folders and zips too.
    /// </summary>
    public void Dispose() => Directory.Delete(_updates, true);

    /// <summary>
    /// The runtime version is passed in so each test decides which package counts as current.
    /// </summary>
    private VelopackService Velopack(SemanticVersion runtimeVersion) => new(
        new AppHelperService(ApplicationType.Server, false) { UpdatesDirectory = _updates, RuntimeVersion = runtimeVersion },
        NullLogger<VelopackService>.Instance);

    /// <summary>
    /// Writes a minimal full package: a zip named with the version in the Server subfolder, holding
    /// a nuspec with that version.
    /// </summary>
    private void Package(string version)
    {
        // CreateDirectory does nothing when the folder already exists, so packages can be added
        // one after another.
        var folder = Directory.CreateDirectory(Path.Join(_updates, nameof(ApplicationType.Server))).FullName;
        // The writer is disposed before the archive (reverse declaration order), so the entry is
        // flushed before the zip is closed.
        using var zip = ZipFile.Open(Path.Join(folder, $"QR-{version}-full.nupkg"), ZipArchiveMode.Create);
        using var nuspec = new StreamWriter(zip.CreateEntry("QR.nuspec").Open());
        nuspec.Write($"""<?xml version="1.0"?><package><metadata><id>QR</id><version>{version}</version><authors>QR</authors><description>QR</description></metadata></package>""");
    }

    [Fact]
    public async Task LatestUpdatePackage_IsTheNewestVersionInTheUpdatesFolder()
    {
        var service = Velopack(new SemanticVersion(1, 0, 0));
        // With no package in the folder the result is null.
        Assert.Null(await service.GetLatestUpdatePackage(ApplicationType.Server, default));

        Package("1.9.3");
        // Semantic comparison puts 1.10.0 above 1.9.3, where plain string order would not.
        Package("1.10.0");
        var latest = await service.GetLatestUpdatePackage(ApplicationType.Server, default);

        Assert.Equal("1.10.0", latest!.Version.ToNormalizedString());
        // The package's SHA256 is filled in.
        Assert.False(string.IsNullOrEmpty(latest.SHA256));
    }

    [Fact]
    public async Task CurrentVersionPackage_IsFoundByTheRuntimeVersion_AndItsAbsenceIsAnError()
    {
        Package("1.9.3");
        Package("1.10.0");

        var current = await Velopack(new SemanticVersion(1, 9, 3)).GetCurrentVersionPackage(ApplicationType.Server, default);
        Assert.Equal("1.9.3", current.Version.ToNormalizedString());

        // No package matches 2.0.0, which is an error rather than a null.
        var error = await Assert.ThrowsAsync<Exception>(() => Velopack(new SemanticVersion(2, 0, 0)).GetCurrentVersionPackage(ApplicationType.Server, default));
        Assert.Equal("Pacote da versão atual não encontrado", error.Message);
    }

    [Fact]
    public async Task CacheCallsTheFactoryOncePerKey_UntilTheKeyIsRemoved()
    {
        using var cache = new MemoryServiceCache(new MemoryCache(new MemoryCacheOptions()));
        int calls = 0;
        async Task<int> Factory(CancellationToken ct)
        {
            // Interlocked, since 20 tasks may call the factory at once.
            Interlocked.Increment(ref calls);
            // The delay keeps the first call running while the others arrive, so they must wait on
            // it instead of calling the factory again.
            await Task.Delay(50, ct);
            return 42;
        }

        var values = await Task.WhenAll(Enumerable.Range(0, 20).Select(_ => Task.Run(() => cache.GetOrCreateAsync("products", null, Factory))));
        Assert.All(values, v => Assert.Equal(42, v));
        Assert.Equal(1, calls);
        Assert.True(cache.TryGet("products", out int cached) && cached == 42);

        cache.Remove("products");
        await cache.GetOrCreateAsync("products", null, Factory);
        // After removal the key is built anew, so the count goes to 2.
        Assert.Equal(2, calls);
    }

    [Fact]
    public void CacheKey_IgnoresCaseOrderAndRepeatsOfIncludes()
    {
        using var cache = new MemoryServiceCache(new MemoryCache(new MemoryCacheOptions()));

        // Includes are trimmed, compared without case, de-duplicated and ordered, so both lists
        // give the same key.
        Assert.Equal(cache.BuildCacheKey("products", "GetAll", ["UOM", " ProductType"]),
            cache.BuildCacheKey("products", "GetAll", ["producttype", "uom", "UOM"]));
        Assert.Equal("products;GetAll;includes=<none>;includeDeleted=True", cache.BuildCacheKey("products", "GetAll", [" "], true));
    }

    [Fact]
    public void IconUnicode_ComesFromTheIconAttributeOfTheMember()
    {
        Assert.Equal("\uF05E", IconAttribute.GetIconUnicode(FontAwesomeIcon.Ban));
        // A value with no enum member behind it gives an empty string.
        Assert.Equal(string.Empty, IconAttribute.GetIconUnicode((FontAwesomeIcon)(-1)));
    }
}
