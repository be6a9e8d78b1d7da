/*
 * Links a pack spec id to a location id; both may be null.
 */
namespace Shared.Common.Entities;

public class PackSpecWarehouse : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }
    public Guid? LocationId { get; set; }
}
