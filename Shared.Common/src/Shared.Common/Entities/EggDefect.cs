namespace Shared.Common.Entities;

public class EggDefect : BaseDbEntity
{
    /// <summary>
    /// Fixed ids let code pick these two defects without matching by Code.
    /// </summary>
    public static readonly Guid DirtyId = new("e1db501f-b7e3-4808-924c-8096d470dbae");
    public static readonly Guid CrackedId = new("80eff9a3-9edf-44f0-9951-5e8c4b2ed277");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
