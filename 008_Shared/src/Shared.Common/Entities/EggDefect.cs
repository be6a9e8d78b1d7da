namespace Shared.Common.Entities;

public class EggDefect : BaseDbEntity
{
    public static readonly Guid DirtyId = new("5d1c125c-a959-4ad6-bf5d-b7a622d695f0");
    public static readonly Guid CrackedId = new("d9c52361-23ee-4ff1-a489-3d130b5e5ad2");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
