namespace Shared.Common.Entities;

/// <summary>
/// Product Code and Name kept per egg grader through EggGraderId.
/// </summary>
public class EggGraderProduct : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
