/*
 * Optional criteria for listing egg producers: producer type, locations and production system.
 */
using Shared.Common.Enums;

namespace Shared.Common.Filters;

public class EggProducerFilter
{
    public EggProducerTypeCode? EggProducerTypeCode { get; set; }
    public List<Guid>? LocationIds { get; set; }
    public Guid? EggProductionSystemId { get; set; }
}
