/*
 * Wraps a document; SyncCollection keeps DocumentLines in step with the entity's lines, so lines
 * added to or removed from DocumentLines reach the entity, while the other members are read-only
 * views of it.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class DocumentModel : BaseEntityModel<Document>
{
    public ObservableCollection<DocumentLineModel> DocumentLines { get; } = [];

    public DocumentModel(Document document) : base(document)
    {
        SyncCollection(document.DocumentLines, DocumentLines, e => new DocumentLineModel(e));
    }

    public DocumentType DocumentType => _entity.DocumentType;
    public Series? Series => _entity.Series;
    public Location? DestinationLocation => _entity.DestinationLocation;
    public DateTime Date => _entity.Date;
}
