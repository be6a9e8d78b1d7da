namespace Shared.Common.Entities;

/// <summary>
/// Lookup row; Code and Name default to empty, never null.
/// </summary>
public class EggGrade : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
