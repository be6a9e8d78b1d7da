namespace Shared.Common.Entities;

public class EggGraderEquipmentConsumable : BaseDbEntity
{
    public Guid? EggGraderEquipmentId { get; set; }
    public EggGraderEquipment? EggGraderEquipment { get; set; }
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    /// <summary>
    /// Amount per 1000 eggs in UOM; 2.5 gives 25 for 10,000 eggs.
    /// </summary>
    public decimal RatePerThousandEggs { get; set; }
}
