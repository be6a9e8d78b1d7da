using Data.Entities.Enums;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>A move of stock into or out of a location, in the product's unit, on the date of its document.</summary>
public class StockMovement
{
    /// <summary>
    /// Location and LocationId are set separately; nothing here keeps them in step.
    /// </summary>
    public Guid? LocationId { get; set; }
    public Location Location { get; set; }
    public StockMovementDirection Direction { get; set; }
    public DateTime Date { get; set; }
    public decimal Quantity { get; set; }
}
