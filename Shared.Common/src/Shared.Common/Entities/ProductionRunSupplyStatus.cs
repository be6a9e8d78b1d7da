/*
 * A supply status with code and name; the constants give the active and waiting codes.
 */
namespace Shared.Common.Entities;

public class ProductionRunSupplyStatus : BaseDbEntity
{
    public const string Active = "active";
    public const string Waiting = "waiting";

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
