/*
 * One production batch of a production run: its codes, dates, packing center, series, lot sequence
 * number and the egg origin it groups (production system, producer code, lay date).
 */
namespace Shared.Common.Entities;

public class ProductionBatch : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public string BatchCode { get; set; } = string.Empty;
    public DateTime ProductionDate { get; set; }
    public DateTime? StartDateTime { get; set; }
    /// <summary>
    /// Null while the batch is still active; ProductionBatchModel derives IsActive from it.
    /// </summary>
    public DateTime? EndDateTime { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Location? PackingCenterLocation { get; set; }
    public Guid? SeriesId { get; set; }
    public Series? Series { get; set; }
    public long LotSequenceNumber { get; set; }
    public string TradeLotCode { get; set; } = string.Empty;
    public Guid? EggProductionSystemId { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public DateTime? LayDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    /// <summary>
    /// Set while confirmation is awaited; the three flags below record which outputs have been
    /// confirmed.
    /// </summary>
    public bool IsAwaitingConfirmation { get; set; }
    public bool FinishedGoodsConfirmed { get; set; }
    public bool ByproductsConfirmed { get; set; }
    public bool WasteConfirmed { get; set; }
}
