namespace Shared.Common.Entities;

public class Company : BaseDbEntity
{
    public string? GS1Prefix { get; set; }
    public string Gln { get; set; } = string.Empty;
}
