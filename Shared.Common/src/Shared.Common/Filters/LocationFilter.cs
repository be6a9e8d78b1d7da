/*
 * Optional criteria for querying locations by ids, parent, egg production, stock and egg receipt.
 */
namespace Shared.Common.Filters;

public class LocationFilter
{
    public List<Guid>? Ids { get; set; }
    public Guid? ParentId { get; set; }
    public bool? ProducesEggs { get; set; }
    public bool? HasStock { get; set; }
    public bool? CanReceiveEggs { get; set; }
}
