namespace Shared.Common.Entities;

public class Series : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
}
