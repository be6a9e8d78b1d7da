/*
 * Separates the ids of newly created records from updated ones.
 */
namespace Shared.Interfaces
{
    public sealed record SaveManyResult(List<Guid> CreatedIds, List<Guid> UpdatedIds);
}
