/*
 * Stores a pack spec's code, its name and an optional operation type id.
 */
namespace Shared.Common.Entities;

public class PackSpec : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public Guid? PackSpecOperationTypeId { get; set; }
}
