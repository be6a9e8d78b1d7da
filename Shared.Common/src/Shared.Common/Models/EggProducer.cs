/*
 * A plain egg producer record: producer type, production system, optional location and supplier,
 * and a code; SupplierName yields an empty string when there is no supplier.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class EggProducer
{
    public EggProducerTypeCode EggProducerTypeCode { get; set; }
    public EggProductionSystem EggProductionSystem { get; set; }
    public Location? Location { get; set; }
    public Supplier? Supplier { get; set; }
    public string Code { get; set; } = string.Empty;
    public string SupplierName => Supplier?.Name ?? string.Empty;
}
