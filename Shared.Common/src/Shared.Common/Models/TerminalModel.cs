using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

public class TerminalModel(Terminal terminal) : BaseEntityModel<Terminal>(terminal)
{
    public Guid? SeriesId => _entity.SeriesId;
    public Guid? LocationId => _entity.LocationId;

    /// <summary>
    /// How the terminal prints documents of the type: on its document printer (another terminal's when it names one),
    /// with the report and copies of its rule for the type, or else its own document report and copies.
    /// </summary>
    public PrintOptions GetDocumentPrintOptions(Guid documentTypeId)
    {
        // Deleted rules are ignored. When there are several for the type, the first one wins.
        var rule = _entity.TerminalDocumentTemplateRules.FirstOrDefault(r => r.DocumentTypeId == documentTypeId && !r.IsDeleted);
        // A rule without a report file keeps the terminal's report but can still set the copies.
        // For example, a rule with 2 copies and no file gives the terminal's report, 2 copies.
        return new PrintOptions(
            _entity.DocumentPrinterTerminalId.HasValue ? PrinterType.Remote : PrinterType.Local,
            _entity.DocumentPrinter,
            _entity.DocumentPrinterTerminalId,
            rule?.ReportFileId?.ToString() ?? _entity.DocumentReport,
            rule?.NumCopies ?? _entity.DocumentNumCopies);
    }
}
