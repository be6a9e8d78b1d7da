namespace Shared.Common.Entities;

public class DocumentProductionBatch : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Document? Document { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
}
