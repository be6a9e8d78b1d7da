namespace Shared.Common.Entities;

public class DocumentStatusChange : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? OldDocumentStatusId { get; set; }
    public Guid? NewDocumentStatusId { get; set; }
    public DateTime ChangedAt { get; set; }
    public Guid? ChangedByUserId { get; set; }
}
