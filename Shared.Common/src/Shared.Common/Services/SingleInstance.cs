using System.Security.Cryptography;
using System.Text;

namespace Shared.Common;

/// <summary>
/// Creates a cross-platform single-instance lock based on the app directory.
/// </summary>
public sealed class SingleInstanceLock : IDisposable
{
    /// <summary>
    /// The mutex stays open for the whole life of the lock so the name remains claimed until
    /// Dispose.
    /// </summary>
    private readonly Mutex _mutex;

    public bool HasOwnership { get; }

    private SingleInstanceLock(string name)
    {
        // If the name already exists, createdNew is false and this thread does not take ownership.
        _mutex = new Mutex(
            initiallyOwned: true,
            name: name,
            createdNew: out bool createdNew
        );

        HasOwnership = createdNew;
    }

    /// <summary>
    /// Creates a lock scoped to the application directory.
    /// Two different installations or builds will NOT conflict.
    /// </summary>
    public static SingleInstanceLock CreateForAppDirectory()
    {
        // Full path of the running application
        string appDirectory = AppDomain.CurrentDomain.BaseDirectory;

        string hash = ComputeHash(appDirectory);

        // Global\ on Windows makes the name visible across user sessions.
        string mutexName = OperatingSystem.IsWindows()
            ? $@"Global\{hash}"
            : hash; // Linux/macOS: use raw hash (no Global\)

        return new SingleInstanceLock(mutexName);
    }

    public void Dispose()
    {
        // Must run on the thread that created the lock, since that thread is the owner.
        if (HasOwnership)
            _mutex.ReleaseMutex();

        _mutex.Dispose();
    }

    private static string ComputeHash(string input)
    {
        using var sha = SHA256.Create();
        var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(input));
        // 32 hash bytes become 64 uppercase hex characters.
        return Convert.ToHexString(bytes);
    }
}
