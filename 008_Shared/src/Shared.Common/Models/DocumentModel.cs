using Shared.Common.Entities;

namespace Shared.Common.Models;

public class DocumentModel(Document document) : BaseEntityModel<Document>(document)
{
    public DocumentType DocumentType => _entity.DocumentType;
    public Series? Series => _entity.Series;
    public Location? DestinationLocation => _entity.DestinationLocation;
    public DateTime Date => _entity.Date;
}
