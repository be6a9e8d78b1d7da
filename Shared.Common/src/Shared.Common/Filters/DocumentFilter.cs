/*
 * Optional criteria for querying documents: type, status ids and minimum promised delivery date.
 */
namespace Shared.Common.Filters;

public class DocumentFilter
{
    public Guid? DocumentTypeId { get; set; }
    public List<Guid>? DocumentStatusIds { get; set; }
    public DateTime? MinPromisedDeliveryDate { get; set; }
}
