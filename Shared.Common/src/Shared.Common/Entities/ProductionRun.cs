/*
 * A production run on an egg grader at a packing center, with code, date, start time, origin and
 * destination locations and a status, plus three child lists (batches, products and supplies) that
 * start empty; ProductionRunStatus holds the draft, in progress and stopped codes.
 */
namespace Shared.Common.Entities;

public class ProductionRun : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public DateTime Date { get; set; }
    public DateTime? StartDateTime { get; set; }
    public Guid? EggGraderId { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Location? PackingCenterLocation { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Location? OriginLocation { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Location? DestinationLocation { get; set; }
    public Guid? ProductionRunStatusId { get; set; }
    public ProductionRunStatus? ProductionRunStatus { get; set; }
    public List<ProductionBatch> ProductionBatches { get; set; } = [];
    public List<ProductionRunProduct> ProductionRunProducts { get; set; } = [];
    public List<ProductionRunSupply> ProductionRunSupplies { get; set; } = [];
}
