/*
 * A trade lot code with the egg origin it stands for: producer type, product, production system,
 * producer code and lay date.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class TradeLot : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public EggProducerTypeCode EggProducerTypeCode { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public DateTime? LayDate { get; set; }
}
