using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class CustomerAddress : BaseDbEntity
{
    public Guid? CustomerId { get; set; }
    public Customer? Customer { get; set; }
    public Guid? CountryId { get; set; }
    public Country? Country { get; set; }
    public CustomerAddressTypeCode CustomerAddressTypeCode { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public string Gln { get; set; } = string.Empty;
}
