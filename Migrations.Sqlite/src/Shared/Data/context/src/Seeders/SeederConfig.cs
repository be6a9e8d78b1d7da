using System.Collections.Generic;

namespace Shared.Data.Seeders;

public static class SeederConfig
{
    public static readonly List<string> OrderOfTableSeeding =
    [
        // 1. No foreign keys to anything
        "ProductionRunOrderStatuses",

        // 2. Brand must come before Category, Label, BrandInfo
        "Brands",

        // 3. Category and Label depend on Brand
        "Categories",
        "Labels",

        // 4. BrandInfo depends on Brand
        "BrandInfos",

        // 5. Can seed in any order (no interdependencies beyond Brand)
        "ProductSources",
        "GarmentSources",
        "Fabrics",
        
        // Production Run tables (13)
        "ProductTypes",
        "PatternSizingProfiles",
        "GarmentSizings",
        "BoxSpecifications",
        "LabelSpecifications",
        "PrintSpecifications",
        "BodySpecifications",
        "TrimSpecifications",
        "ProductionRuns",
        "ProductionRunOrders",
        "ProductionRunOrderGarments",
        "ProductionRunExecutions",
        "ProductionRunExecutionData",

        // Production tables (4)
        "ProductionLines",
        "BackPrintDesigns",
        "TimeStandards",
        "TimeStandardLines",

        // 6. Products depends on Brand and Category
        "Products",

        // 7. Translations can be seeded anytime
        "Translations",
        "TranslationCategories",
        "InventoryHeaders",
        "ProductStyles",
        "ProductColors",
        "ProductStyleImages",
        "ProductRelatedColors",
        "ProductionRunOrders",
        "InventoryLines"
    ];

    public static readonly List<string> OrderOfTableDeleting =
    [
        // 7. Depend on Products
        "ProductStyles",
        "ProductColors",
        "ProductStyleImages",
        "ProductRelatedColors",

        // 6. Products depends on Brand and Category
        "Products",

        // 5. Standalone tables (no FK to Brand)
        "ProductSources",
        "GarmentSources",
        "Fabrics",
        "Labels",

        // 4. BrandInfo depends on Brand
        "BrandInfos",

        // 3. Category and Label depend on Brand
        "Categories",

        // 2. Brand must come before Category, Label, BrandInfo
        "Brands",

        // Production Run tables (13)
        "ProductionRunExecutionData",
        "ProductionRunExecutions",
        "ProductionRunOrderGarments",
        "ProductionRunOrders",
        "ProductionRuns",
        "TrimSpecifications",
        "BodySpecifications",
        "PrintSpecifications",
        "LabelSpecifications",
        "BoxSpecifications",
        "GarmentSizings",
        "PatternSizingProfiles",
        "ProductTypes",

        // 1. No foreign keys to anything
        "ProductionRunOrderStatuses",

        // Production tables (4)
        "TimeStandardLines",
        "TimeStandards",
        "BackPrintDesigns",
        "ProductionLines",

        // 7. Translations can be seeded anytime
        "Translations",
        "TranslationCategories",
        "InventoryLines",
        "InventoryHeaders"
    ];

    public static readonly Dictionary<string, int> SkipTable = new()
    {
        { "ProductionRunOrderStatuses", 0 },
        { "Brands", 0 },
        { "Categories", 0 },
        { "BrandInfos", 0 },
        { "Products", 0 },
        { "ProductSources", 0 },
        { "GarmentSources", 0 },
        { "Fabrics", 0 },
        { "Labels", 0 },
        { "TranslationCategories", 0 },
        { "ProductStyles", 0 },
        { "ProductColors", 0 },
        { "ProductStyleImages", 0 },
        { "ProductRelatedColors", 0 },
        // Production Run tables
        { "ProductTypes", 0 },
        { "PatternSizingProfiles", 0 },
        { "GarmentSizings", 0 },
        { "BoxSpecifications", 0 },
        { "LabelSpecifications", 0 },
        { "PrintSpecifications", 0 },
        { "BodySpecifications", 0 },
        { "TrimSpecifications", 0 },
        { "ProductionRuns", 0 },
        { "ProductionRunOrders", 0 },
        { "ProductionRunOrderGarments", 0 },
        { "ProductionRunExecutions", 0 },
        { "ProductionRunExecutionData", 0 },
        // Production tables
        { "ProductionLines", 0 },
        { "BackPrintDesigns", 0 },
        { "TimeStandards", 0 },
        { "TimeStandardLines", 0 }
    };

    public static readonly HashSet<string> IdentityInsertTables =
    [
        "ProductionRunOrderStatuses",
        "Brands",
        "Categories",
        "Labels",
        "BrandInfos",
        "ProductSources",
        "GarmentSources",
        "Fabrics",
        "Products",
        "ProductStyleImages",
        "Translations",
        "TranslationCategories",
        "ProductStyles",
        "ProductColors",
        // Production Run tables
        "ProductTypes",
        "PatternSizingProfiles",
        "GarmentSizings",
        "BoxSpecifications",
        "LabelSpecifications",
        "PrintSpecifications",
        "BodySpecifications",
        "TrimSpecifications",
        "ProductionRuns",
        "ProductionRunOrders",
        "ProductionRunOrderGarments",
        "ProductionRunExecutions",
        "ProductionRunExecutionData",
        "ProductionRunOrders",
        // Production tables
        "ProductionLines",
        "BackPrintDesigns",
        "TimeStandards",
        "TimeStandardLines",
        // Inventory tables
        "InventoryHeaders",
        "InventoryLines"
    ];

    public static readonly HashSet<string> CompoundKeysTable =
    [
        "ProductRelatedColors"
    ];
}
