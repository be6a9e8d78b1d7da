namespace Shared.Common.Entities;

public class EggSize : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public decimal MinWeight { get; set; }
    /// <summary>
    /// Null MaxWeight means no upper bound is stored for this size.
    /// </summary>
    public decimal? MaxWeight { get; set; }
}
