namespace Shared.Common.Entities;

/// <summary>
/// Both links are optional: a driver need not be an employee or have a vehicle.
/// </summary>
public class Driver : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public Guid? EmployeeId { get; set; }
    public Guid? VehicleId { get; set; }
}
