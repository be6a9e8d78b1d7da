/*
 * Print job settings; IsValid requires a non-blank Printer and ReportFileId, at least one copy,
 * and a PrinterTerminalId when the type is Remote, while Local and Default may omit it.
 */
using Shared.Common.ValueObjects;

namespace Shared.Common.Dtos.Print;

public record PrintOptions(PrinterType PrinterType,
                           string Printer,
                           Guid? PrinterTerminalId,
                           string ReportFileId,
                           int NumCopies)
{
    public bool IsValid()
    {
        // If printer type is remote, terminal ID must be provided
        if (PrinterType == PrinterType.Remote && !PrinterTerminalId.HasValue)
            return false;

        return !string.IsNullOrWhiteSpace(Printer)
               && !string.IsNullOrWhiteSpace(ReportFileId)
               && NumCopies > 0;
    }
}
