/*
 * A supplier with code, name, Nif, active flag, an optional list of laying houses and a list of
 * product types that starts empty.
 */
namespace Shared.Common.Entities;

public class Supplier : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Nif { get; set; } = string.Empty;
    public bool IsActive { get; set; }
    public List<SupplierLayingHouse>? SupplierLayingHouses { get; set; }
    public List<SupplierProductType> SupplierProductTypes { get; set; } = [];
}
