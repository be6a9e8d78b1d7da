/*
 * Stores one numbered level of a pack spec: a handling unit type and its quantity.
 */
namespace Shared.Common.Entities;

public class PackSpecLevel : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }
    public int Level { get; set; }
    public Guid? HandlingUnitTypeId { get; set; }
    public decimal Quantity { get; set; }
}
