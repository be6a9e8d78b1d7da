/*
 * Backs a dialog for choosing one stock level. The constructor resolves its services and starts a
 * load that is not awaited. The load fetches stock levels for the given filter, keeps only those
 * with positive availability, and fills StockLevels on the UI thread. The dialog's result leaves
 * through RequestClose: (true, item) from Confirm or a grid double-click, and (false, null) from
 * Cancel or a failed load.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

public partial class StockLevelSearchViewModel : ObservableObject
{
    private readonly IInventoryService _inventoryService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly InventoryFilter _filter;

    /// <summary>
    /// Each selection change re-queries CanConfirm, so Confirm is enabled only while a row is
    /// selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private StockLevel? selectedItem;

    [ObservableProperty] private bool isBusy;

    public event Action<bool, StockLevel?>? RequestClose;

    /// <summary>
    /// These flags are recomputed from StockLevels on every read, and nothing raises change
    /// notifications for them except the refresh.
    /// </summary>
    public bool ShowBestBeforeDateColumn
    {
        get => StockLevels.Any(sl => sl.BestBeforeDate is not null);
    }

    public bool ShowEggProducerCodeColumn
    {
        get => StockLevels.Any(sl => !string.IsNullOrWhiteSpace(sl.Lot?.EggProducerCode));
    }

    public bool ShowLayDateColumn
    {
        get => StockLevels.Any(sl => sl.LayDate is not null);
    }

    public bool ShowProductionDateColumn
    {
        get => StockLevels.Any(sl => sl.ProductionDate is not null);
    }

    public ObservableCollection<StockLevel> StockLevels { get; } = new();

    [ObservableProperty] private string searchQuery = string.Empty;

    public StockLevelSearchViewModel(InventoryFilter filter)
    {
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _filter = filter;
        // The constructor returns before loading finishes, and IsBusy stays true until the load
        // succeeds or fails.
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        IsBusy = true;

        try
        {
            await RefreshDataAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}", "Erro interno");
            // A failed load shows the error and then asks the view to close with no result.
            RequestClose?.Invoke(false, null);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task RefreshDataAsync()
    {
        await RefreshStockLevels();
    }

    private async Task RefreshStockLevels()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Rows with Available of zero or less are dropped, so a row with Available 0 never
            // appears.
            var stockLevels = (await _inventoryService.GetStockLevelsAsync(_filter, true, true))
                .Where(sl => sl.Available > 0)
                .ToList();

            StockLevels.Clear();

            foreach (var item in stockLevels)
            {
                StockLevels.Add(item);
            }

            // Adding items does not notify these computed flags, so the view would keep stale
            // column visibility without these calls.
            OnPropertyChanged(nameof(ShowBestBeforeDateColumn));
            OnPropertyChanged(nameof(ShowEggProducerCodeColumn));
            OnPropertyChanged(nameof(ShowLayDateColumn));
            OnPropertyChanged(nameof(ShowProductionDateColumn));
        });
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public void Confirm()
    {
        if (SelectedItem is null)
        {
            return;
        }

        RequestClose?.Invoke(true, SelectedItem);
    }

    protected bool CanConfirm()
    {
        return SelectedItem is not null;
    }

    [RelayCommand]
    public void GridDoubleClick(StockLevel selectedItem)
    {
        RequestClose?.Invoke(true, selectedItem);
    }
}
