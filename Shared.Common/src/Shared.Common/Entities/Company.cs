namespace Shared.Common.Entities;

public class Company : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string Nif { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public Guid? CountryId { get; set; }
    public string? GS1Prefix { get; set; }
    public string Gln { get; set; } = string.Empty;
}
