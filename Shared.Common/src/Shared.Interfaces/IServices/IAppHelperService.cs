/*
 * Describes the running application to other code: its type, runtime and installed versions,
 * instance id, environment, whether it is installed, and the directories for its data, logs,
 * reports, updates and temporary files.
 */
using NuGet.Versioning;
using Shared.Common.Enums;

namespace Shared.Interfaces;

public interface IAppHelperService
{
    ApplicationType ApplicationType { get; }
    SemanticVersion RuntimeVersion { get; }
    Guid InstanceId { get; }
    RuntimeEnvironment Environment { get; }
    bool IsInstalled { get; }
    SemanticVersion InstalledVersion { get; }
    string BaseDirectory { get; }
    string BaseDataDirectory { get; }
    string PermanentDirectory { get; }
    string PermanentDataDirectory { get; }
    string LogsDirectory { get; }
    string BaseReportsDirectory { get; }
    string PermanentReportsDirectory { get; }
    string UpdatesDirectory { get; }
    string TempDirectory { get; }
}
