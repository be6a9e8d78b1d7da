namespace Shared.Common.Entities;

public class Country : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string Iso2 { get; set; } = string.Empty;
    public string IsoNum { get; set; } = string.Empty;
    public string Iso3 { get; set; } = string.Empty;
}
