/*
 * Captures the running application's identity and folder layout once, at construction, and then
 * creates the writable folders on disk. The version comes from the executing assembly, the
 * environment comes from environment variables, and each instance gets a fresh id. Paths come in
 * two groups. "Base" paths sit beside the executable. "Permanent" paths sit beside it too, or in
 * its parent folder when installed. Logs, reports, updates and temp all live under the permanent
 * data folder.
 */
using System.Reflection;
using NuGet.Versioning;
using Shared.Common.Enums;
using Shared.Interfaces;

namespace Shared.Services;

public class AppHelperService : IAppHelperService
{
    public ApplicationType ApplicationType { get; init; }
    public SemanticVersion RuntimeVersion { get; init; }
    public Guid InstanceId { get; init; }
    public RuntimeEnvironment Environment { get; init; }
    public bool IsInstalled { get; init; }
    public SemanticVersion InstalledVersion { get; init; }
    public string BaseDirectory { get; init; }
    public string BaseDataDirectory { get; init; }

    // The "real" folders on the machine
    public string PermanentDirectory { get; init; }
    public string PermanentDataDirectory { get; init; }
    public string LogsDirectory { get; init; }
    public string BaseReportsDirectory { get; init; }
    public string PermanentReportsDirectory { get; init; }
    public string UpdatesDirectory { get; init; }
    public string TempDirectory { get; init; }

    public AppHelperService(ApplicationType applicationType, bool isInstalled, SemanticVersion? installedVersion = null)
    {
        Version? version = Assembly.GetExecutingAssembly().GetName().Version;

        // Try ASPNETCORE_ENVIRONMENT first, then fall back to DOTNET_ENVIRONMENT
        string envString = System.Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")
            ?? System.Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT")
            ?? "Production";

        ApplicationType = applicationType;
        RuntimeVersion = new SemanticVersion(version!.Major, version!.Minor, version!.Build);
        // A new Guid is made per construction, so two instances in one process report different
        // ids.
        InstanceId = Guid.NewGuid();
        // Only the exact, case-sensitive value "Development" selects Development; "Staging",
        // "development" or no variable at all give Production.
        Environment = envString == "Development" ? RuntimeEnvironment.Development : RuntimeEnvironment.Production;
        IsInstalled = isInstalled;
        InstalledVersion = installedVersion!;
        BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        BaseDataDirectory = Path.Join(BaseDirectory, "data");
        // When installed, a base directory of /opt/app/current/ joins to /opt/app/current/.. and
        // GetFullPath resolves it to /opt/app; otherwise both paths are the same.
        PermanentDirectory = IsInstalled ? Path.GetFullPath(Path.Join(this.BaseDirectory, "..")) : this.BaseDirectory;
        PermanentDataDirectory = Path.Join(this.PermanentDirectory, "data");
        LogsDirectory = Path.Join(this.PermanentDataDirectory, "Logs");
        // BaseDataDirectory and BaseReportsDirectory are only computed, never created;
        // EnsureDirectoriesExist creates the permanent folders alone.
        BaseReportsDirectory = Path.Join(BaseDirectory, "Reports");
        PermanentReportsDirectory = Path.Join(PermanentDataDirectory, "Reports");
        UpdatesDirectory = Path.Join(this.PermanentDataDirectory, "Updates");
        TempDirectory = Path.Join(this.PermanentDataDirectory, "Temp");

        // This must stay after every path assignment, since it reads the permanent paths; an IO or
        // permission failure here makes the constructor throw.
        this.EnsureDirectoriesExist();        
    }

    /// <summary>
    /// Directory.CreateDirectory also creates missing parent folders, so LogsDirectory would be
    /// created even without the first check.
    /// </summary>
    private void EnsureDirectoriesExist()
    {
        if (!Directory.Exists(this.PermanentDataDirectory))
        {
            Directory.CreateDirectory(this.PermanentDataDirectory);
        }

        if (!Directory.Exists(this.LogsDirectory))
        {
            Directory.CreateDirectory(this.LogsDirectory);
        }

        if (!Directory.Exists(this.PermanentReportsDirectory))
        {
            Directory.CreateDirectory(this.PermanentReportsDirectory);
        }

        if (!Directory.Exists(this.UpdatesDirectory))
        {
            Directory.CreateDirectory(this.UpdatesDirectory);
        }

        if (!Directory.Exists(this.TempDirectory))
        {
            Directory.CreateDirectory(this.TempDirectory);
        }
    }
}
