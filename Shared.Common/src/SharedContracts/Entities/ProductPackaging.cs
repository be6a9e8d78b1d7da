using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Shared.Common.Entities;

public sealed class ProductPackaging : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;
    public string AltReference { get; set; } = string.Empty;

    /// <summary>
    /// Which measuring unit is used for the inbound
    /// </summary>
    [ForeignKey(nameof(UOM))]
    public Guid? UOMId { get; set; }

    /// <summary>
    /// Conversion factor to smallest unit (e.g., 32 eggs per package)
    /// </summary>
    [Required]
    [Range(0.001, 1000000)]
    public decimal Quantity { get; set; }

    // Navigation
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public List<ProductPackagingLine> ProductPackagingLines { get; set; } = [];
}
