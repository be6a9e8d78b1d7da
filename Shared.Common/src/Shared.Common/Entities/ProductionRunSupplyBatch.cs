/*
 * The part of one supply used in one production batch, with a confirmed flag and cracked and dirty
 * counts.
 */
namespace Shared.Common.Entities;

public class ProductionRunSupplyBatch : BaseDbEntity
{
    public Guid? ProductionRunSupplyId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public bool IsConfirmed { get; set; }
    public decimal CrackedQuantity { get; set; }
    public decimal DirtyQuantity { get; set; }
}
