// Stand-in for the client's printing service (reports rendered and sent to the printers, devices this back end has
// not): it prints nothing and records each print job (what, printer, report, copies), newest last.
using Shared.Common.Dtos.Print;

namespace Shared.Client.Services;

/// <summary>One print job: a document (its id) or a packaging label, on a printer, with a report, in copies.</summary>
public record PrintJob(object What, string Printer, string ReportFileId, int NumCopies, bool IsPreview);

public class DocumentPrintingService
{
    private readonly List<PrintJob> _jobs = [];

    public IReadOnlyList<PrintJob> Jobs
    {
        get
        {
            lock (_jobs)
                return _jobs.ToList();
        }
    }

    public Task PrintDocument(Guid documentId, string printerName, string reportFileId, int numCopies, bool isPreview) =>
        Record(new PrintJob(documentId, printerName, reportFileId, numCopies, isPreview));

    public Task PrintPackagingLabel(PackagingLabelDto label, string printer, string reportFileId, int numCopies) =>
        Record(new PrintJob(label, printer, reportFileId, numCopies, false));

    private Task Record(PrintJob job)
    {
        lock (_jobs)
            _jobs.Add(job);
        return Task.CompletedTask;
    }
}
