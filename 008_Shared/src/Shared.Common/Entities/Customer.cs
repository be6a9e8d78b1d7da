namespace Shared.Common.Entities;

public class Customer : BaseDbEntity
{
    public string Gln { get; set; } = string.Empty;
    public List<CustomerAddress> CustomerAddresses { get; set; } = [];
}
