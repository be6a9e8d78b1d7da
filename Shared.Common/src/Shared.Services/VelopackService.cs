/*
 * Finds update packages stored locally for each application type. Each application gets its own
 * folder under the shared updates directory, created on first use. The .nupkg files there are read
 * as zip packages, either to pick the highest version or the one matching the running version. The
 * chosen package is then turned into an asset with a computed checksum.
 */
using Microsoft.Extensions.Logging;
using NuGet.Versioning;
using Shared.Common.Enums;
using Shared.Interfaces;
using Velopack;
using Velopack.NuGet;
using Velopack.Sources;

namespace Shared.Services
{
    public class VelopackService
    {
        private IAppHelperService _appHelperService;
        private ILogger<VelopackService> _logger;
        
        private Dictionary<ApplicationType, IUpdateSource> _localSources = new();
        private Dictionary<ApplicationType, IUpdateSource> _remoteSources = new();

        public VelopackService(IAppHelperService appHelperService, ILogger<VelopackService> logger)
        {
            _appHelperService = appHelperService;
            _logger = logger;
        }

        /// <summary>
        /// Creates the folder when absent, so callers can enumerate it even before any package has
        /// been stored.
        /// </summary>
        private string GetAppUpdateDirectory(ApplicationType applicationType)
        {
            var appUpdateDir = Path.Join(_appHelperService.UpdatesDirectory, applicationType.ToString());
            if (!Directory.Exists(appUpdateDir))
            {
                Directory.CreateDirectory(appUpdateDir);
            }
            
            return appUpdateDir;
        }

        public Task<VelopackAsset?> GetLatestUpdatePackage(ApplicationType app, CancellationToken cancellationToken)
        {
            var appUpdateDir = GetAppUpdateDirectory(app);
            var dirInfo = new DirectoryInfo(appUpdateDir);
            
            // Every package file is opened to read its version; ToList loads them all before
            // sorting descending, so the first is the highest.
            var latest = Directory.EnumerateFiles(dirInfo.FullName, "*.nupkg")
                .Select(pkg => new ZipPackage(pkg))
                .ToList()
                .OrderByDescending(x => x.Version)
                .FirstOrDefault();

            if (latest == null)
            {
                return Task.FromResult<VelopackAsset?>(null);
            }
            else
            {
                return VelopackAsset.FromZipPackageGenerateChecksumAsync(latest);
            }
        }

        public Task<VelopackAsset> GetCurrentVersionPackage(ApplicationType app, CancellationToken cancellationToken)
        {
            var currentVersion = _appHelperService.RuntimeVersion;

            var appUpdateDir = GetAppUpdateDirectory(app);
            var dirInfo = new DirectoryInfo(appUpdateDir);

            // Comparing normalized version strings lets equivalent version forms match the running
            // version.
            var currentPackage = Directory.EnumerateFiles(dirInfo.FullName, "*.nupkg")
                .Select(pkg => new ZipPackage(pkg))
                .ToList()
                .FirstOrDefault(x => x.Version.ToNormalizedString() == currentVersion.ToNormalizedString());
            
            // A missing package for the running version is treated as an error rather than
            // returned as null.
            if (currentPackage == null)
            {
                throw new Exception("Pacote da versão atual não encontrado");
            }

            return VelopackAsset.FromZipPackageGenerateChecksumAsync(currentPackage);
        }
    }
}
