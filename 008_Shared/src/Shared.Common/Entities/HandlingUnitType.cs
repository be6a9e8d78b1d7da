namespace Shared.Common.Entities;

public class HandlingUnitType : BaseDbEntity
{
}
