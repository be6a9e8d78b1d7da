/*
 * Wraps a grader's product, zone, location and stock level, and converts the stock level's
 * quantity into a scaled stock figure.
 */
using System.Linq;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Client.Wpf.ViewModels;
public class ConsumableModel
{
    public required EggGraderEquipment EggGraderEquipment { get; set; }
    public required Product Product { get; set; }

    public required int Zone { get; set; }
    public required Location Location { get; set; }

    public required StockLevel StockLevel { get; set; }
    public bool IsLoaded => StockLevel != null;

    public required decimal Quantity { get; set; }
    /// <summary>
    /// Uses the ToBaseFactor of the product unit matching OperationalUOMId, or 1 when there is no
    /// list or no match.
    /// </summary>
    private decimal OperationalFactor =>
        Product.ProductUoms?.FirstOrDefault(pu => pu.UOMId == Product.OperationalUOMId)?.ToBaseFactor ?? 1m;

    private decimal NormalizedFactor =>
        StockLevel != null
            ? OperationalFactor * Product.UOM.Factor
            : 1;

    /// <summary>
    /// Returns 0 until StockLevel is set; e.g. quantity 10, factor 12, UOM factor 1 gives 120.
    /// </summary>
    public decimal Stock => StockLevel == null ? 0 : StockLevel.Quantity * NormalizedFactor;
    public decimal LevelPercent => 100;
}
