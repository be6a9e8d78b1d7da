namespace Shared.Common.Entities;

public class StockTrackingType : BaseDbEntity
{
}
