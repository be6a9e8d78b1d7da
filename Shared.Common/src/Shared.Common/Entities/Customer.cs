namespace Shared.Common.Entities;

public class Customer : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Nif { get; set; } = string.Empty;
    public string Gln { get; set; } = string.Empty;
    public List<CustomerAddress> CustomerAddresses { get; set; } = [];
}
