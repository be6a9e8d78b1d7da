namespace Shared.Common.Entities;

public class EggProductionSystem : BaseDbEntity
{
    /// <summary>
    /// Code is an int here, unlike the string codes of other lookups.
    /// </summary>
    public int Code { get; set; }
    public string Name { get; set; } = string.Empty;
}
