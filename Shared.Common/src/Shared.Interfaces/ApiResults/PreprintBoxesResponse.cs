/*
 * Lists the box codes preprinted for a single production run.
 */
namespace Shared.Interfaces
{
    public record PreprintBoxesResponse(Guid ProductionRunId, List<string> BoxCodes);
}
