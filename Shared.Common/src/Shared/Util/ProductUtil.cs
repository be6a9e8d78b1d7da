/*
 * Holds the sets of related-entity paths to load with a Product for each screen, and the extension
 * methods that describe a product's egg sizes. Each path is a dotted chain of property names built
 * with nameof, so renaming an entity property changes the string at compile time. Each getter
 * returns a new array on every access, so a caller that changes its copy does not affect other
 * callers. GetEggSizeCode and GetEggSizeDescription read ProductEggSizeMappings and each mapping's
 * EggSize, which EditIncludes and ProductionRunIncludes load but MinimalIncludes does not.
 */
using Shared.Common.Entities;

namespace Shared.Util;

public static class ProductUtil
{
    // Use in the Product Editor view
    public static string[] EditIncludes
    {
        // Each nested path also lists every shorter prefix as its own entry; for example, BOMs and
        // BOMs.Lines appear before BOMs.Lines.Product. A new deep path should follow the same
        // pattern.
        get =>
        [
            nameof(Shared.Common.Entities.Product.BOMs),
            $"{nameof(Shared.Common.Entities.Product.BOMs)}.{nameof(Shared.Common.Entities.ProductBOM.Lines)}",
            $"{nameof(Shared.Common.Entities.Product.BOMs)}.{nameof(Shared.Common.Entities.ProductBOM.Lines)}.{nameof(Shared.Common.Entities.ProductBOMLine.Product)}",
            $"{nameof(Shared.Common.Entities.Product.BOMs)}.{nameof(Shared.Common.Entities.ProductBOM.Lines)}.{nameof(Shared.Common.Entities.ProductBOMLine.UOM)}",
            nameof(Shared.Common.Entities.Product.DefaultPurchaseUOM),
            nameof(Shared.Common.Entities.Product.DefaultSalesUOM),
            nameof(Shared.Common.Entities.Product.PackSpecProducts),
            $"{nameof(Shared.Common.Entities.Product.PackSpecProducts)}.{nameof(Shared.Common.Entities.PackSpecProduct.PackSpec)}",
            $"{nameof(Shared.Common.Entities.Product.PackSpecProducts)}.{nameof(Shared.Common.Entities.PackSpecProduct.QuantityUOM)}",
            $"{nameof(Shared.Common.Entities.Product.PackSpecProducts)}.{nameof(Shared.Common.Entities.PackSpecProduct.TotalQuantityUOM)}",
            nameof(Shared.Common.Entities.Product.ProductEggSizeMappings),
            $"{nameof(Shared.Common.Entities.Product.ProductEggSizeMappings)}.{nameof(Shared.Common.Entities.ProductEggSizeMapping.EggSize)}",
            nameof(Shared.Common.Entities.Product.ProductHandlingUnitTypeMappings),
            $"{nameof(Shared.Common.Entities.Product.ProductHandlingUnitTypeMappings)}.{nameof(Shared.Common.Entities.ProductHandlingUnitTypeMapping.HandlingUnitType)}",
            $"{nameof(Shared.Common.Entities.Product.ProductHandlingUnitTypeMappings)}.{nameof(Shared.Common.Entities.ProductHandlingUnitTypeMapping.UOM)}",
            nameof(Shared.Common.Entities.Product.ProductPackagings),
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.UOM)}",
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.ProductPackagingLines)}",
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.ProductPackagingLines)}.{nameof(Shared.Common.Entities.ProductPackagingLine.Product)}",
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.ProductPackagingLines)}.{nameof(Shared.Common.Entities.ProductPackagingLine.UOM)}",
            nameof(Shared.Common.Entities.Product.ProductSuppliers),
            $"{nameof(Shared.Common.Entities.Product.ProductSuppliers)}.{nameof(Shared.Common.Entities.ProductSupplier.Supplier)}",
            nameof(Shared.Common.Entities.Product.ProductType),
            $"{nameof(Shared.Common.Entities.Product.ProductType)}.{nameof(Shared.Common.Entities.ProductType.LotType)}",
            nameof(Shared.Common.Entities.Product.ProductUoms),
            $"{nameof(Shared.Common.Entities.Product.ProductUoms)}.{nameof(Shared.Common.Entities.ProductUom.UOM)}",
            $"{nameof(Shared.Common.Entities.Product.ProductUoms)}.{nameof(Shared.Common.Entities.ProductUom.UOM)}.{nameof(Shared.Common.Entities.UOM.BaseUom)}",
            nameof(Shared.Common.Entities.Product.UOM)
        ];
    }
    
    // Use when displaying a preview of a list of products (e.g., in a drop down list)
    // Minimal joins to reduce performance hit due to deep cartesian join explosion
    public static string[] MinimalIncludes
    {
        // ProductPackagings is loaded without its lines, and BOMs, suppliers, pack specs and egg
        // size mappings are left out entirely. Calling the egg size methods on a product loaded
        // with this set would find no mappings.
        get =>
        [
            nameof(Shared.Common.Entities.Product.DefaultPurchaseUOM),
            nameof(Shared.Common.Entities.Product.DefaultSalesUOM),
            nameof(Shared.Common.Entities.Product.EggDefect),
            nameof(Shared.Common.Entities.Product.EggProductionSystem),
            nameof(Shared.Common.Entities.Product.ProductPackagings),
            nameof(Shared.Common.Entities.Product.ProductType),
            $"{nameof(Shared.Common.Entities.Product.ProductType)}.{nameof(Shared.Common.Entities.ProductType.LotType)}",
            nameof(Shared.Common.Entities.Product.ProductUoms),
            $"{nameof(Shared.Common.Entities.Product.ProductUoms)}.{nameof(Shared.Common.Entities.ProductUom.UOM)}",
            $"{nameof(Shared.Common.Entities.Product.ProductUoms)}.{nameof(Shared.Common.Entities.ProductUom.UOM)}.{nameof(Shared.Common.Entities.UOM.BaseUom)}",
            nameof(Shared.Common.Entities.Product.StockTrackingType),
            nameof(Shared.Common.Entities.Product.UOM)
        ];
    }

    // Use when displaying a list of production run products to add to a production run
    public static string[] ProductionRunIncludes
    {
        // Both BOM line products and packaging line products are loaded with their ProductType,
        // StockTrackingType and UOM, one level deeper than in EditIncludes. Default UOMs,
        // suppliers, pack specs, handling units and ProductUoms are not loaded.
        get =>
        [
            nameof(Shared.Common.Entities.Product.BOMs),
            $"{nameof(Shared.Common.Entities.Product.BOMs)}.{nameof(Shared.Common.Entities.ProductBOM.Lines)}",
            $"{nameof(Shared.Common.Entities.Product.BOMs)}.{nameof(Shared.Common.Entities.ProductBOM.Lines)}.{nameof(Shared.Common.Entities.ProductBOMLine.Product)}",
            $"{nameof(Shared.Common.Entities.Product.BOMs)}.{nameof(Shared.Common.Entities.ProductBOM.Lines)}.{nameof(Shared.Common.Entities.ProductBOMLine.Product)}.{nameof(Shared.Common.Entities.Product.ProductType)}",
            $"{nameof(Shared.Common.Entities.Product.BOMs)}.{nameof(Shared.Common.Entities.ProductBOM.Lines)}.{nameof(Shared.Common.Entities.ProductBOMLine.Product)}.{nameof(Shared.Common.Entities.Product.StockTrackingType)}",
            $"{nameof(Shared.Common.Entities.Product.BOMs)}.{nameof(Shared.Common.Entities.ProductBOM.Lines)}.{nameof(Shared.Common.Entities.ProductBOMLine.Product)}.{nameof(Shared.Common.Entities.Product.UOM)}",
            nameof(Shared.Common.Entities.Product.EggGrade),
            nameof(Shared.Common.Entities.Product.EggSize),
            nameof(Shared.Common.Entities.Product.ProductEggSizeMappings),
            $"{nameof(Shared.Common.Entities.Product.ProductEggSizeMappings)}.{nameof(Shared.Common.Entities.ProductEggSizeMapping.EggSize)}",
            nameof(Shared.Common.Entities.Product.ProductPackagings),
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.ProductPackagingLines)}",
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.ProductPackagingLines)}.{nameof(Shared.Common.Entities.ProductPackagingLine.Product)}",
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.ProductPackagingLines)}.{nameof(Shared.Common.Entities.ProductPackagingLine.Product)}.{nameof(Shared.Common.Entities.Product.ProductType)}",
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.ProductPackagingLines)}.{nameof(Shared.Common.Entities.ProductPackagingLine.Product)}.{nameof(Shared.Common.Entities.Product.StockTrackingType)}",
            $"{nameof(Shared.Common.Entities.Product.ProductPackagings)}.{nameof(Shared.Common.Entities.ProductPackaging.ProductPackagingLines)}.{nameof(Shared.Common.Entities.ProductPackagingLine.Product)}.{nameof(Shared.Common.Entities.Product.UOM)}",
            nameof(Shared.Common.Entities.Product.ProductType),
            nameof(Shared.Common.Entities.Product.StockTrackingType),
            nameof(Shared.Common.Entities.Product.UOM)
        ];
    }

    /// <summary>
    /// The sizes are joined with "/" in the order of the mappings, so codes M and L give "M/L", and
    /// a product with no mappings gives an empty string. A null mappings collection makes Select
    /// throw.
    /// </summary>
    public static string GetEggSizeCode(this Shared.Common.Entities.Product product)
    {
        List<EggSize> eggSizes = product.ProductEggSizeMappings.Select(x => x.EggSize).ToList();

        return string.Join("/", eggSizes.Select(x => x.Code));
    }

    /// <summary>
    /// Returns an empty string for no sizes and the size name for exactly one size. For several
    /// sizes it returns a weight range, rounded to whole grams by F0.
    /// </summary>
    public static string GetEggSizeDescription(this Shared.Common.Entities.Product product)
    {
        List<EggSize> eggSizes = product.ProductEggSizeMappings.Select(x => x.EggSize).ToList();

        // This early return also keeps Min from throwing on an empty list below.
        if (eggSizes.Count == 0)
        {
            return string.Empty;
        }

        if (eggSizes.Count == 1)
        {
            return eggSizes.First().Name;
        }

        // Only the extremes are used, so sizes 53–63 and 63–73 give ">= 53g e < 73g", and sizes
        // 43–53 and 63–73 give ">= 43g e < 73g" despite the gap.
        decimal startWeight = eggSizes.Min(x => x.MinWeight);  // smallest min weight in the group
        // If any size has no MaxWeight, the whole group is open-ended, even when other sizes have
        // an upper bound.
        decimal? endWeight = eggSizes.Any(x => x.MaxWeight is null) ? null : eggSizes.Max(x => x.MaxWeight);   // largest max weight in the group

        if (!endWeight.HasValue)
        {
            // For example, sizes 63–73 and 73 with no maximum give ">= 63g".
            return $">= {startWeight:F0}g";
        }

        return $">= {startWeight:F0}g e < {endWeight:F0}g";
    }
}
