using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;
/// <summary>
/// Represents a product in the inventory system.
/// </summary>
public sealed class Product : TenantEntityBase
{
    /// <summary>
    /// Initializes a new instance of the Product entity.
    /// </summary>
    /// <param name="tenantId">The tenant ID (optional, defaults to empty GUID)</param>
    public Product(Guid tenantId = default) : base(tenantId)
    {
        ProductId = ProductUuidType.CreateNewId(tenantId);
    }

    /// <summary>
    /// Unique identifier for the product.
    /// </summary>
    [Key]
    public ProductUuidType ProductId { get; private set; }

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
    /// Product description.
    /// </summary>
    [MaxLength(1000)]
    public string? Description { get; set; }

    /// <summary>
    /// Is this product lot-controlled?
    /// </summary>
    public bool IsLotControlled { get; set; } = false;

    /// <summary>
    /// Is this product serial-controlled?
    /// </summary>
    public bool IsSerialControlled { get; set; } = false;

    public sbyte? DefaultShelfLifeDays { get; set; }

    public decimal? DefaultWeight { get; set; }

    public decimal? DefaultVolume { get; set; }

    public UOM DefaultBaseUOM { get; set; }
    public int DefaultBaseUOMId { get; set; }

    public bool IsActive { get; set; } = true;

    // Navigation
    public ICollection<ProductPackaging> Packagings { get; } = [];
    public ICollection<Inventory> Inventory { get; } = [];
    public ICollection<Lot> Lots { get; } = [];
    public ICollection<SerialNumber> SerialNumbers { get; } = [];
}
