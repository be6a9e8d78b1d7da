/*
 * Lists the navigation paths to load with a ProductUom: its UOM and that UOM's BaseUom.
 */
namespace Shared.Util;

public static class ProductUomUtil
{
    public static string[] ProductIncludes
    {
        get =>
        [
            nameof(Shared.Common.Entities.ProductUom.UOM),
            $"{nameof(Shared.Common.Entities.ProductUom.UOM)}.{nameof(Shared.Common.Entities.UOM.BaseUom)}"
        ];
    }
}
