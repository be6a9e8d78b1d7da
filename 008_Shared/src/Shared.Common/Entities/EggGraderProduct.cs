namespace Shared.Common.Entities;

public class EggGraderProduct : BaseDbEntity
{
}
