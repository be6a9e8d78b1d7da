/*
 * Lists the paths to load with a Supplier: its laying houses, and its product types together with
 * each ProductType.
 */
namespace Shared.Util;

public static class SupplierUtil
{
    public static string[] Includes
    {
        get =>
        [
            nameof(Shared.Common.Entities.Supplier.SupplierLayingHouses),
            nameof(Shared.Common.Entities.Supplier.SupplierProductTypes),
            $"{nameof(Shared.Common.Entities.Supplier.SupplierProductTypes)}.{nameof(Shared.Common.Entities.SupplierProductType.ProductType)}"
        ];
    }
}
