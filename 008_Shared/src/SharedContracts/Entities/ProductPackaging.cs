using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Shared.Common.Entities;

public sealed class ProductPackaging : TenantEntityBase
{
    /// <summary>
    /// Initializes a new instance of the ProductPackaging entity.
    /// </summary>
    /// <param name="tenantId">The tenant ID (optional, defaults to empty GUID)</param>
    public ProductPackaging(Guid tenantId = default) : base(tenantId)
    {
        ProductPackagingId = ProductPackagingUuidType.CreateNewId(tenantId);
    }

    /// <summary>
    /// Default private constructor for EF Core and deserialization.
    /// </summary>
    private ProductPackaging() : base()
    {
        ProductPackagingId = ProductPackagingUuidType.CreateNewId(TenantId);
        IsDefault = false;
    }


    /// <summary>
    /// Primary key for the packaging
    /// </summary>
    [Key]
    public ProductPackagingUuidType ProductPackagingId { get; private set; }

    /// <summary>
    /// Package name (e.g., "Carton of 32 eggs")
    /// </summary>
    [Required]
    [MaxLength(200)]
    public string PackageName { get; set; } = string.Empty;

    /// <summary>
    /// Which measuring unit is used for the inbound
    /// </summary>
    [ForeignKey(nameof(MeasuringUnit))]
    public int MeasuringUnitId { get; set; }

    /// <summary>
    /// Conversion factor to smallest unit (e.g., 32 eggs per package)
    /// </summary>
    [Required]
    [Range(0.001, 1000000)]
    public decimal QuantityInSmallestUnit { get; set; }

    /// <summary>
    /// Is this the default packaging for the product?
    /// </summary>
    [Required]
    public bool IsDefault { get; set; }

    /// <summary>
    /// Royal Mail packaging code (e.g., "MD1", "WPACK1") for customs declarations
    /// Used for UK export shipments
    /// </summary>
    [MaxLength(50)]
    public string? CustomsCode { get; set; }

    // Navigation
    public Product? Product { get; set; }
    public HandlingUnit? LinkedHandlingUnit { get; set; }
    public UOM? MeasuringUnit{ get; set; }
}
