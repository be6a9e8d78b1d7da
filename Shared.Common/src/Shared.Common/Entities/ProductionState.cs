/*
 * A production state with code, name and color; Draft holds the draft code.
 */
namespace Shared.Common.Entities;

public class ProductionState : BaseDbEntity
{
    public const string Draft = "draft";

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Color { get; set; } = string.Empty;
}
