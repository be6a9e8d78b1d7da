namespace Shared.Client.Interfaces;

/// <summary>Sends a document the client saved on to the central back end; false when it could not (yet).</summary>
public interface IDocumentSynchronizer
{
    Task<bool> TrySyncDocument(Guid documentId);
}
