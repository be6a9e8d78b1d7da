/*
 * A vehicle with a license plate and a name.
 */
namespace Shared.Common.Entities;

public class Vehicle : BaseDbEntity
{
    public string LicensePlate { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
