namespace Shared.Common.Filters;

public class InventoryFilter
{
    public List<Guid>? ProductIds { get; set; }
    public List<Guid>? LocationIds { get; set; }
    public bool IncludeVirtual { get; set; }
}
