using Microsoft.Extensions.Logging;

namespace Shared.Util;

public static class TaskExtensions
{
    /// <summary>For a task left to run on its own: its failure is logged under the operation's name instead of lost.</summary>
    public static async Task LogExceptions(this Task task, ILogger logger, string operationName)
    {
        // The returned task always completes successfully, so awaiting it never throws;
        // cancellations are logged as errors too.
        try
        {
            await task;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Erro em {OperationName}", operationName);
        }
    }
}
