/*
 * One labeled box of a run product batch: its box code, whether it was manual or confirmed, and
 * when it was labeled.
 */
namespace Shared.Common.Entities;

public class ProductionRunBox : BaseDbEntity
{
    public Guid? ProductionRunProductBatchId { get; set; }
    public string BoxCode { get; set; } = string.Empty;
    public bool IsManual { get; set; }
    public bool IsConfirmed { get; set; }
    public DateTime? LabeledAt { get; set; }
}
