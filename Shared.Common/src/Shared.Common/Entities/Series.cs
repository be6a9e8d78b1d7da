/*
 * A series with a code, a name and an active flag.
 */
namespace Shared.Common.Entities;

public class Series : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }
}
