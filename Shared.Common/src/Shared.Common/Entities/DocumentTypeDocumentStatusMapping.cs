namespace Shared.Common.Entities;

/// <summary>
/// Links a document type to a status and holds the flags that apply to that pair.
/// </summary>
public class DocumentTypeDocumentStatusMapping : BaseDbEntity
{
    public Guid? DocumentTypeId { get; set; }
    public Guid? DocumentStatusId { get; set; }
    public bool IsInitial { get; set; }
    public bool IsFinal { get; set; }
    public bool AllowEdit { get; set; }
    public bool MovesStockIn { get; set; }
    public bool MovesStockOut { get; set; }
    public bool MovesIncoming { get; set; }
    public bool MovesOutgoing { get; set; }
    public bool CanBeCanceled { get; set; }
    public bool CanBeSelected { get; set; }
    public int SortOrder { get; set; }
}
