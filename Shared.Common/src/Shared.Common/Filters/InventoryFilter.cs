/*
 * Optional criteria for querying inventory: products, product types, included and excluded
 * locations, building, handling unit, lot, handling unit presence, defects, minimum laying date
 * and producer code. IncludeVirtual is a plain bool, so it defaults to false.
 */
namespace Shared.Common.Filters;

public class InventoryFilter
{
    public List<Guid>? ProductIds { get; set; }
    public List<Guid>? ProductTypeIds { get; set; }
    public List<Guid>? LocationIds { get; set; }
    public List<Guid>? ExcludedLocationIds { get; set; }
    public Guid? BuildingId { get; set; }
    public Guid? HandlingUnitId { get; set; }
    public Guid? LotId { get; set; }
    public bool? HasHandlingUnit { get; set; }
    public bool? HasDefect { get; set; }
    public DateTime? MinLayingDate { get; set; }
    public string? EggProducerCode { get; set; }
    public bool IncludeVirtual { get; set; }
}
