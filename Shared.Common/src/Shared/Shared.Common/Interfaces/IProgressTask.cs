/*
 * Background task run with a progress sink and a cancellation token, flagging cancellation
 * support.
 */
using Shared.Common.Common;

namespace Shared.Common.Interfaces;

public interface IProgressTask
{
    bool SupportsCancellation { get; }

    Task ExecuteAsync(IProgress<ProgressReport> progress,
                      CancellationToken cancellationToken);
}
