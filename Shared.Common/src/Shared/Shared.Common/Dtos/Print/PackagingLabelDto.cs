/*
 * Carries what a box's packaging label prints: product and packing centre, egg grade and sizes,
 * packing and best-before dates, lot and trade lot codes, quantity, GTIN and box code. Every
 * string starts empty rather than null.
 */
namespace Shared.Common.Dtos.Print;

/// <summary>What a box's packaging label shows.</summary>
public class PackagingLabelDto
{
    public string ProductName { get; set; } = string.Empty;
    public string PackingCenterCode { get; set; } = string.Empty;
    public string PackingCenterName { get; set; } = string.Empty;
    public string EggGradeCode { get; set; } = string.Empty;
    public string SizesCode { get; set; } = string.Empty;
    public string SizesDescription { get; set; } = string.Empty;
    public DateTime PackingDate { get; set; }
    public DateTime BestBeforeDate { get; set; }
    public string LotCode { get; set; } = string.Empty;
    public string TradeLotCode { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public string Gtin { get; set; } = string.Empty;
    public string BoxCode { get; set; } = string.Empty;
}
