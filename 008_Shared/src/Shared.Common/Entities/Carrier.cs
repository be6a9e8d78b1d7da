namespace Shared.Common.Entities;

public class Carrier : BaseDbEntity
{
    public Guid? AddressCountryId { get; set; }
}
