namespace Shared.Common.Entities;

public class LocationType : BaseDbEntity
{
    public static readonly Guid BuildingId = new("7939b4c7-fe27-4d9b-bdd5-06b053484d1e");
    public static readonly Guid EggProductionSiteId = new("04f5c32a-6713-4ad0-b5bd-791404c92002");
    public static readonly Guid PackingCentreId = new("1ffe4ebb-001e-4f62-84ae-466665ff6620");
    public static readonly Guid WarehouseId = new("12f4180f-9b24-4907-a56e-e5497ac639ce");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsSystem { get; set; }
    public bool IsRoot { get; set; }
    public bool HasStock { get; set; }
    public bool ProducesEggs { get; set; }
}
