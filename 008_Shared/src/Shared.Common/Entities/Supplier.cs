namespace Shared.Common.Entities;

public class Supplier : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public List<SupplierLayingHouse>? SupplierLayingHouses { get; set; }
    public List<SupplierProductType> SupplierProductTypes { get; set; } = [];
}
