using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.ViewModels;

/// <summary>
/// Reprints a document of the type: the documents sent to the chosen destination, newest first; the chosen one goes
/// to the printer with the report.
/// </summary>
public partial class ReprintDocumentViewModel : ObservableObject
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    private readonly DocumentPrintingService _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    private readonly string _printer;
    private readonly string _reportFileId;

    public DocumentType DocumentType { get; }
    public List<Location> Destinations { get; }
    public ObservableCollection<Document> Documents { get; } = [];

    [ObservableProperty]
    private Location? selectedDestination;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
    private Document? selectedDocument;

    public ReprintDocumentViewModel(DocumentType documentType, string printer, string reportFileId, List<Location> destinations, Location? selectedDestination)
    {
        DocumentType = documentType;
        Destinations = destinations;
        _printer = printer;
        _reportFileId = reportFileId;
        SelectedDestination = selectedDestination;
    }

    partial void OnSelectedDestinationChanged(Location? value) => _ = RefreshDocumentsAsync();

    private async Task RefreshDocumentsAsync()
    {
        try
        {
            var documents = SelectedDestination == null
                ? []
                : (await _documentService.GetAllAsync(new DocumentFilter { DocumentTypeId = DocumentType.Id }))
                    .Where(d => d.DestinationLocationId == SelectedDestination.Id)
                    .OrderByDescending(d => d.Date)
                    .ToList();
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Documents.Clear();
                foreach (var document in documents)
                    Documents.Add(document);
            });
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro ao carregar documentos: {ex.Message}", "Erro interno");
        }
    }

    [RelayCommand(CanExecute = nameof(CanPrint))]
    private Task Print() =>
        _documentPrintingService.PrintDocument(SelectedDocument!.Id!.Value, _printer, _reportFileId, 1, isPreview: false);

    private bool CanPrint() => SelectedDocument != null;
}
