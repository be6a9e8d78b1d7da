namespace Shared.Common.Entities;

public class LocationType : BaseDbEntity
{
    /// <summary>
    /// Fixed ids for the four location types code refers to directly; a stored row must carry the
    /// same Guid to match.
    /// </summary>
    public static readonly Guid BuildingId = new("ae222cbf-c144-4373-9b67-51c41f2075cf");
    public static readonly Guid EggProductionSiteId = new("9613b1fc-9e46-499d-abf7-f6aa7f4e16da");
    public static readonly Guid PackingCentreId = new("1ffe4ebb-001e-4f62-84ae-466665ff6620");
    public static readonly Guid WarehouseId = new("12f4180f-9b24-4907-a56e-e5497ac639ce");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsSystem { get; set; }
    public bool IsRoot { get; set; }
    public bool HasStock { get; set; }
    public bool ProducesEggs { get; set; }
}
