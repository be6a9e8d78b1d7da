namespace Shared.Common.Entities;

public class EggGraderEquipment : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public EggGrader? EggGrader { get; set; }
    public string Name { get; set; } = string.Empty;
    public int EggGraderTrack { get; set; }
    /// <summary>
    /// Null until loaded or assigned; there is no empty-list default here.
    /// </summary>
    public List<EggGraderEquipmentConsumable>? EggGraderEquipmentConsumables { get; set; }
}
