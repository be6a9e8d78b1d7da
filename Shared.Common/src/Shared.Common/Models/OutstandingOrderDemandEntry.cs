/*
 * One row of open order demand: product, unit, customer, promised delivery date and total
 * quantity.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class OutstandingOrderDemandEntry
{
    public Product? Product { get; set; }
    public UOM? Uom { get; set; }
    public Customer? Customer { get; set; }
    public DateTime? PromisedDeliveryDate { get; set; }
    public decimal TotalQuantity { get; set; }
}
