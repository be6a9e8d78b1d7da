namespace Shared.Common.Entities;

public class Vehicle : BaseDbEntity
{
}
