/*
 * Identifies a box code confirmed manually within a production run.
 */
namespace Shared.Interfaces
{
    public record ConfirmBoxManualResponse(Guid ProductionRunId, string BoxCode);
}
