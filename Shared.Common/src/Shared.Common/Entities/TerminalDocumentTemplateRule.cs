/*
 * For one terminal and document type, which report file to print and how many copies.
 */
namespace Shared.Common.Entities;

public class TerminalDocumentTemplateRule : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
    public Guid? DocumentTypeId { get; set; }
    public Guid? ReportFileId { get; set; }
    public int NumCopies { get; set; }
}
