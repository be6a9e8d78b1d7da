namespace Shared.Interfaces;

// The transport screen takes it without calling anything on it yet.
public interface IDocumentLineService
{
}
