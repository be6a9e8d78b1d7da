using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class Carrier : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Gln { get; set; } = string.Empty;
    public string Nif { get; set; } = string.Empty;
    public CarrierTypeCode? CarrierTypeCode { get; set; }
    public string Address { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public Guid? AddressCountryId { get; set; }
}
