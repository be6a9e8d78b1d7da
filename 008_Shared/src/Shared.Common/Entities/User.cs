namespace Shared.Common.Entities;

public class User : BaseDbEntity
{
}
