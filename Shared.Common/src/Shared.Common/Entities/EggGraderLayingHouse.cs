namespace Shared.Common.Entities;

/// <summary>
/// Join row linking one egg grader to one laying-house location.
/// </summary>
public class EggGraderLayingHouse : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Guid? LocationId { get; set; }
    public Location? Location { get; set; }
}
