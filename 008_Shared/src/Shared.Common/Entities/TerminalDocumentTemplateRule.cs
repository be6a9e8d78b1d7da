namespace Shared.Common.Entities;

public class TerminalDocumentTemplateRule : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
}
