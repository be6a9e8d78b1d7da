namespace Shared.Common.Entities;

public class EggGrader : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public ulong MachineNumber { get; set; }
    public string ImportPath { get; set; } = string.Empty;
    public string ExportPath { get; set; } = string.Empty;
    public bool HasAccumulator { get; set; }
    public int NumTracks { get; set; }
    public int NumLanes { get; set; }
    public string TrackGroupLaneMappingStr { get; set; } = string.Empty;
    /// <summary>
    /// The type and packing centre links are optional; both id and navigation may be null.
    /// </summary>
    public Guid? EggGraderTypeId { get; set; }
    public EggGraderType? EggGraderType { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Location? PackingCenterLocation { get; set; }
    /// <summary>
    /// These lists are null until loaded or assigned, with no empty-list default; check before
    /// iterating.
    /// </summary>
    public List<EggGraderLayingHouse>? LayingHouses { get; set; }
    public List<EggGraderEquipment>? EggGraderEquipments { get; set; }
    public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; }
}
