namespace Shared.Common.Entities;

public class Employee : BaseDbEntity
{
    public Guid? UserId { get; set; }
}
