using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class LotType : BaseDbEntity
{
    /// <summary>
    /// Fixed ids for lot types code refers to directly, compared against stored rows by Guid.
    /// </summary>
    public static readonly Guid RawEggId = new("9706615d-226d-42dc-a9a5-e7ebf0ab2585");
    public static readonly Guid IndustryEggId = new("8275a595-2235-4c94-9874-7934f06525c3");
    public static readonly Guid FinishedProductId = new("5f7ad4ce-96f0-4701-801b-543611bfd6ec");
    public static readonly Guid CustomId = new("d9128417-bef5-4499-96eb-c0cb86203782");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// One PropertyRequirement per lot property, so each field's rule is set per lot type.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }
}
