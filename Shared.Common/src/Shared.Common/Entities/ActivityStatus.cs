namespace Shared.Common.Entities;

public class ActivityStatus : BaseDbEntity
{
}
