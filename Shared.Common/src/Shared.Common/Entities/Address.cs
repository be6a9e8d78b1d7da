namespace Shared.Common.Entities;

public class Address : BaseDbEntity
{
}
