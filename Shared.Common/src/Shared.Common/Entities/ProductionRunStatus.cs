/*
 * A production run status with code, name and active flag; the constants give the draft, in
 * progress and stopped codes.
 */
namespace Shared.Common.Entities;

public class ProductionRunStatus : BaseDbEntity
{
    public const string Draft = "draft";
    public const string InProgress = "inProgress";
    public const string Stopped = "stopped";

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }
}
