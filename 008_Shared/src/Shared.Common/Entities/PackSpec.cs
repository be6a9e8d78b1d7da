namespace Shared.Common.Entities;

public class PackSpec : BaseDbEntity
{
}
