namespace Shared.Wpf.Interfaces;

/// <summary>The window over a <c>ReprintDocumentViewModel</c>.</summary>
public interface IReprintDocumentDialog
{
    bool? ShowDialog();
}
