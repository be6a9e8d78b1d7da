using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class TradeLot : BaseDbEntity
{
    public EggProducerTypeCode EggProducerTypeCode { get; set; }
}
