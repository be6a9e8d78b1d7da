/*
 * Optional criteria for querying products: ids, active flag, product types, production systems, an
 * egg defect and stock.
 */
namespace Shared.Common.Filters;

public class ProductFilter
{
    public List<Guid>? Ids { get; set; }
    public bool? IsActive { get; set; }
    public List<Guid>? ProductTypeIds { get; set; }
    public List<Guid>? EggProductionSystemIds { get; set; }
    public Guid? EggDefectId { get; set; }
    public bool? HasStock { get; set; }
}
