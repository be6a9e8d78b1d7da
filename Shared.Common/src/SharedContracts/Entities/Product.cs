/*
 * Defines a product record: its code, name and external references, its sales and purchase flags,
 * and five PropertyRequirement settings that mirror those on Lot. It also carries three
 * unit-of-measure roles: base, default purchase and default sales. Each role pairs a UOM
 * navigation with its id. The product also links to its type, its egg classification (production
 * system, grade, size and defect) and its stock tracking type. It also owns child collections for
 * packagings, units, bills of materials, pack specifications, size mappings, handling-unit type
 * mappings and suppliers.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;

namespace Shared.Common.Entities;
/// <summary>
/// Represents a product in the inventory system.
/// </summary>
public sealed class Product : BaseDbEntity
{
    /// <summary>
    /// Product code (unique identifier).
    /// </summary>
    [Required]
    [MaxLength(50)]
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// Product name.
    /// </summary>
    [Required]
    [MaxLength(200)]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// These reference strings default to empty rather than null, so a missing value is read as an
    /// empty string.
    /// </summary>
    public string GTIN { get; set; } = string.Empty;
    public string Barcode { get; set; } = string.Empty;
    public string AltReference { get; set; } = string.Empty;
    public bool CanBePurchased { get; set; }
    public bool CanBeSold { get; set; }
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    /// <summary>
    /// Each UOM navigation sits next to its own id, and OperationalUOMId is the only unit id here
    /// with no navigation property.
    /// </summary>
    public UOM? UOM { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? DefaultPurchaseUOM { get; set; }
    public Guid? DefaultPurchaseUOMId { get; set; }
    public UOM? DefaultSalesUOM { get; set; }
    public Guid? DefaultSalesUOMId { get; set; }
    public Guid? OperationalUOMId { get; set; }

    /// <summary>
    /// Defaults to true, unlike Location.IsActive, so a newly created product counts as active
    /// until it is switched off.
    /// </summary>
    public bool IsActive { get; set; } = true;

    // Navigation
    public Guid? ProductTypeId { get; set; }
    public ProductType? ProductType { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
    public Guid? EggGradeId { get; set; }
    public EggGrade? EggGrade { get; set; }
    public Guid? EggSizeId { get; set; }
    public EggSize? EggSize { get; set; }
    public Guid? EggDefectId { get; set; }
    public EggDefect? EggDefect { get; set; }
    public Guid? StockTrackingTypeId { get; set; }
    public StockTrackingType? StockTrackingType { get; set; }
    /// <summary>
    /// Each collection starts as an empty list, so code can add to it or loop over it without a
    /// null check.
    /// </summary>
    public List<ProductPackaging> ProductPackagings { get; set; } = [];
    public List<ProductUom> ProductUoms { get; set; } = [];
    public List<ProductBOM> BOMs { get; set; } = [];
    public List<PackSpecProduct> PackSpecProducts { get; set; } = [];
    public List<ProductEggSizeMapping> ProductEggSizeMappings { get; set; } = [];
    public List<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappings { get; set; } = [];
    public List<ProductSupplier> ProductSuppliers { get; set; } = [];
}
