/*
 * A named printer entry belonging to a terminal, by terminal id.
 */
namespace Shared.Common.Entities;

public class TerminalPrinter : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Printer { get; set; } = string.Empty;
}
