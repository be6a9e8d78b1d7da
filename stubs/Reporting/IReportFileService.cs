// Stand-in for the reporting host's report-file service: the transport screen takes it and calls nothing on it.
namespace Reporting.Interfaces;

public interface IReportFileService
{
}
