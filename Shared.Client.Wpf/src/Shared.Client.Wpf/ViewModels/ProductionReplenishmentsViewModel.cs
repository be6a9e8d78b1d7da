/*
 * Drives a production terminal screen that lists what the current production run needs replenished
 * and lets the operator move handling-unit stock into or out of production. Initialization first
 * resolves the session's terminal, its egg grader and its building, then loads the grader's
 * unfinished production run. ProductionReplenishmentService computes replenishments from
 * ProductionRunModel, and the results are flattened into grouped grid rows, after which summary
 * counters are recomputed. Production-run and document change events, and the add and return-all
 * commands, lead back into LoadProductionRunAsync or the 200 ms debounced recalculation. Scanned
 * text either returns a handling unit already listed in the grid or adds a newly scanned one to
 * production.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Data.Entities.Enums;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Interfaces;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;
using Shared.Client.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using ThrottleDebounce;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionReplenishmentsViewModel : ViewModelBase, ITextInputHandler
{
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IInventoryService _inventoryService;
    private readonly ILogger<ProductionReplenishmentsViewModel> _logger;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ProductionReplenishmentService _productionReplenishmentService;
    private readonly IProductService _productService;
    private readonly IProductionRunService _productionRunService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly SessionManager _sessionManager;
    private readonly IEntityEventStore _entityEventStore;
    /// <summary>
    /// Debounced wrapper around RefreshReplenishments, built in the constructor;
    /// RefreshReplenishmentsDebounced turns a null result from Invoke into a completed task so
    /// callers can always await it.
    /// </summary>
    private readonly RateLimitedFunc<Task> _refreshReplenishmentsDebounced;
    /// <summary>
    /// Terminal context written only by RefreshTerminal; _eggGrader being null makes
    /// RefreshProductionRunAsync do nothing.
    /// </summary>
    private Terminal? _terminal;
    private Location? _terminalBuilding;
    private Series? _terminalSeries;
    private EggGrader? _eggGrader;
    private EggGraderModel? _eggGraderModel;


    /// <summary>
    /// Changing the selection re-evaluates CanExecute for the add and return commands so their
    /// buttons enable or disable with the row.
    /// </summary>
    [ObservableProperty][NotifyCanExecuteChangedFor(nameof(AddReplenishmentCommand))][NotifyCanExecuteChangedFor(nameof(ReturnReplenishmentCommand))] public partial ProductionReplenishmentLineModel? SelectedReplenishment { get; set; }
    [ObservableProperty] public partial ProductionRunModel ProductionRunModel { get; set; } = new ProductionRunModel();
    [ObservableProperty] public partial ListCollectionView ReplenishmentsView { get; set; }
    [ObservableProperty] public partial ObservableCollection<EggProductionSystem> EggProductionSystems { get; set; } = new();
    /// <summary>
    /// Flattened grid source: one row per replenishment line, or a single placeholder row holding
    /// only Parent when a replenishment has no lines.
    /// </summary>
    [ObservableProperty] public partial ObservableCollection<ProductionReplenishmentLineModel> Replenishments { get; set; } = new();
    /// <summary>
    /// The four counters are filled by RefreshStats, which counts distinct parent replenishments,
    /// not rows.
    /// </summary>
    [ObservableProperty] public partial int ReplenishedCount { get; set; }
    [ObservableProperty] public partial int UnnecessaryCount { get; set; }
    [ObservableProperty] public partial int RunningLowCount { get; set; }
    [ObservableProperty] public partial int WithoutStockCount { get; set; }


    public ProductionReplenishmentsViewModel(IHandlingUnitService handlingUnitService,
        IInventoryService inventoryService,
        ILogger<ProductionReplenishmentsViewModel> logger,
        ILocationService locationService,
        IMessageDialogService messageDialogService,
        IProductService productService,
        ProductionReplenishmentService productionReplenishmentService,
        IProductionRunService productionRunService,
        ISeriesService seriesService,
        ITerminalService terminalService,
        IToastManager toastManager,
        IEntityEventStore entityEventStore,
        SessionManager sessionManager,
        IUIThreadHelper uiThreadHelper)
    {
        _handlingUnitService = handlingUnitService;
        _inventoryService = inventoryService;
        _logger = logger;
        _locationService = locationService;
        _messageDialogService = messageDialogService;
        _productService = productService;
        _productionReplenishmentService = productionReplenishmentService;
        _productionRunService = productionRunService;
        _seriesService = seriesService;
        _terminalService = terminalService;
        _toastManager = toastManager;
        _entityEventStore = entityEventStore;
        _sessionManager = sessionManager;
        _uiThreadHelper = uiThreadHelper;

        
        // The returned task is discarded so the event handler returns at once while the run
        // reloads in the background.
        _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt =>
        {
            _ = RefreshProductionRunAsync();
        });
        // Document changes only recalculate replenishments, and the debounce collapses a burst of
        // events within 200 ms into one recalculation.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            RefreshReplenishmentsDebounced();
        });
       
        // Rows are grouped first by the parent's IsRequired flag and then by the parent itself, so
        // required and non-required products are separated and each product's lines sit together
        // under it.
        ReplenishmentsView = new ListCollectionView(Replenishments)
        {
            GroupDescriptions = { new PropertyGroupDescription(nameof(ProductionReplenishmentLineModel.Parent) + "." + nameof(ProductionReplenishmentModel.IsRequired)) }
        };
        ReplenishmentsView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionReplenishmentLineModel.Parent)));
        _refreshReplenishmentsDebounced =
            Debouncer.Debounce(RefreshReplenishments, TimeSpan.FromMilliseconds(200));

    }
    
    /// <summary>
    /// Any failure while loading is logged and shown in an error dialog instead of propagating,
    /// leaving the screen with whatever state was already set.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao inicializar ProductionRunViewModel");
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno",
                MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }
    
    private async Task LoadDataAsync()
    {
        // Order matters: RefreshTerminal sets _eggGrader, without which RefreshProductionRunAsync
        // returns immediately and no run is loaded.
        await RefreshTerminal();
        await RefreshData();
        await RefreshProductionRunAsync();
    }
    
    /// <summary>
    /// Throws when the session has no terminal, the terminal does not exist or it has no egg
    /// grader; the include paths eager-load the related entities in the same query.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        if (!_sessionManager.TerminalId.HasValue)
            throw new InvalidOperationException("Sessão sem terminal");
        
        var includes = new[] { "Series", "Location", "ComponentLocation", "FinishedProductLocation", "EggGrader", "EggGrader.PackingCenterLocation" };
        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, includes);
        if (_terminal == null)
            throw new Exception("Terminal não encontrado");
        _eggGrader = _terminal.EggGrader ?? throw new Exception("Terminal sem classificadora definida");

        _eggGraderModel = new EggGraderModel(_eggGrader!);
        // SeriesId and LocationId are read with .Value, which throws InvalidOperationException if
        // the terminal lacks them.
        _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
        _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
        // Climbs exactly one level: a terminal whose location has a parent ends up with that
        // parent as its building; deeper hierarchies are not walked further.
        if (_terminalBuilding!.ParentId != null)
            _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
    }
    
    protected async Task RefreshData()
    {
        await Task.WhenAll();
    }
    
    /// <summary>
    /// Returns silently when there is no grader or no unfinished run, so ProductionRunModel keeps
    /// its previous value in that case.
    /// </summary>
    protected async Task RefreshProductionRunAsync()
    {
        if (_eggGrader == null)
            return;

        var unfinishedProductionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value);
        if (unfinishedProductionRun == null)
            return;

        await LoadProductionRunAsync(unfinishedProductionRun.Id!.Value);
    }
    
    /// <summary>
    /// Reloads the run with ProductionRunUtil.Includes, replaces ProductionRunModel wholesale and
    /// then waits for the debounced replenishment recalculation; a run that no longer exists raises
    /// ProductionRunNotFoundException.
    /// </summary>
    private async Task LoadProductionRunAsync(Guid productionRunId)
    {
        var productionRun = await _productionRunService.FindByIdAsync(productionRunId, ProductionRunUtil.Includes);
        if (productionRun == null)
            throw new ProductionRunNotFoundException();

        ProductionRunModel = new ProductionRunModel(productionRun);
        await RefreshReplenishmentsDebounced();
    }
    
    private async Task RefreshReplenishmentsDebounced() => await (_refreshReplenishmentsDebounced.Invoke() ?? Task.CompletedTask);
    /// <summary>
    /// A calculation failure is only logged and the current rows stay as they are; on success the
    /// whole row list is rebuilt on the UI thread because it backs the bound view.
    /// </summary>
    private async Task RefreshReplenishments()
    {
        var replenishments = new List<ProductionReplenishmentModel>();
        try
        {
            replenishments = await _productionReplenishmentService.CalculateReplenishmentsAsync(ProductionRunModel);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao calcular os abastecimentos de produção");
            return;
        }

        _uiThreadHelper.RunOnUIThread(() =>
        {
            Replenishments.Clear();
            foreach (var replenishment in replenishments)
            {
                
                // A replenishment with no lines still gets a placeholder row so the product shows
                // up and is counted; that row's StockLevel is null, so double-clicking it leads to
                // AddReplenishment.
                if (replenishment.Lines.Count == 0)
                {
                    var missingStockReplenishmentLine = new ProductionReplenishmentLineModel()
                    {
                        Parent = replenishment,
                    };

                    Replenishments.Add(missingStockReplenishmentLine);
                }
                else
                {
                    foreach (var replenishmentLine in replenishment.Lines)
                        Replenishments.Add(replenishmentLine);
                }
            }
            // Refresh forces the grouped view to regroup and resort after the bulk rebuild.
            ReplenishmentsView.Refresh();
        });
        // RefreshStats works from Replenishments, so it counts the list as rebuilt above.
        RefreshStats();
    }
    
    /// <summary>
    /// Counts each distinct Parent once: required with Stock above zero is replenished, and running
    /// low is a subset of that; required with zero or less is without stock; not required is
    /// unnecessary. Example: A required, stock 10, running low; B required, stock 0; C not required
    /// gives Replenished 1, RunningLow 1, WithoutStock 1, Unnecessary 1.
    /// </summary>
    protected void RefreshStats()
    {
        var replenishedCount = 0;
        var runningLowCount = 0;
        var withoutStockCount = 0;
        var unnecessaryCount = 0;

        foreach (var r in Replenishments.Select(r => r.Parent).Distinct())
        {
            if (r.IsRequired)
            {
                if (r.Stock > 0)
                {
                    replenishedCount++;
                    if (r.IsRunningLow)
                        runningLowCount++;
                }
                else
                {
                    withoutStockCount++;
                }
            }
            else
            {
                unnecessaryCount++;
            }
        }

        // The totals are computed off the UI thread where needed and only the property
        // assignments, which raise change notifications, are marshalled to it.
        _uiThreadHelper.RunOnUIThread(() =>
        {            
            ReplenishedCount = replenishedCount;
            RunningLowCount = runningLowCount;
            WithoutStockCount = withoutStockCount;
            UnnecessaryCount = unnecessaryCount;
        });
    }

    /// <summary>
    /// Double-click acts on required rows only: a row without a stock level opens the add dialog,
    /// and a row that already has stock in production starts its return.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task ReplenishmentsGridDoubleClick()
    {
        if (SelectedReplenishment == null)
            return;
        
        if (!SelectedReplenishment.Parent.IsRequired)
            return;

        if (SelectedReplenishment.StockLevel == null)
            await AddReplenishment();
        else
            await ReturnReplenishment(); // sair produçao
    }

    /// <summary>
    /// Searches other stock of the selected product in the same building and excludes the run's
    /// origin location, where the stock already in production is held. Only stock on handling units
    /// is offered.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task AddReplenishment()
    {
        if (SelectedReplenishment == null)
            return;
        
        if (!SelectedReplenishment.Parent.IsRequired)
            return;

        var filter = new InventoryFilter()
        {
            ProductIds = [SelectedReplenishment.Parent.Product!.Id!.Value],
            ExcludedLocationIds = [ProductionRunModel.OriginLocationId!.Value],
            BuildingId = ProductionRunModel.OriginLocation.ParentId,
            HasHandlingUnit = true,
        };

        // Raw-egg products must match the egg production system of a current batch grouping; that
        // grouping's lay date becomes the minimum laying date and its producer code is fixed in
        // the search.
        if (SelectedReplenishment.Parent.Product!.ProductType.Code == "rawegg")
        {
            var productionBatchGroupings = ProductionRunModel.GetCurrentProductionBatchGroupings()
                .Where(pbg => pbg.EggProductionSystemCode == SelectedReplenishment.Parent.Product.EggProductionSystem!.Code).ToList();
            if (productionBatchGroupings.Count == 0)
            {
                _messageDialogService.ShowError("Não existem fornecimentos deste Modo de Produção", "Erro");
                return;
            }
            
            if (productionBatchGroupings.Count > 1)
            {
                _messageDialogService.ShowError("Ainda não implementado", "Erro");
                return;
            }

            var productionBatchGrouping = productionBatchGroupings.First();
            filter.MinLayingDate = productionBatchGrouping.LayDate;
            filter.EggProducerCode = productionBatchGrouping.EggProducerCode;
        }
        
        // A null dialog result or a null Result means the operator cancelled, so nothing is moved.
        var dialog = new StockLevelSearchDialog(filter);
        var dialogResult = dialog.ShowDialog();

        if (dialogResult == null || dialog.Result == null)
            return;

        var stockLevel = dialog.Result;
        
        try
        {
            // The full quantity of the chosen stock level is added, then the run is reloaded so
            // the grid and counters reflect the new movement.
            await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);
            await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
            _toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo", hostName: "WindowArea");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao adicionar abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }

    }
    /// <summary>
    /// Mirrors the guards inside the commands so placeholder and non-required rows cannot trigger
    /// an add.
    /// </summary>
    private bool CanAddReplenishment()
    {
        if (SelectedReplenishment == null) return false;
        if (!SelectedReplenishment.Parent.IsRequired) return false;
        return true;
    }
    /// <summary>
    /// Only rows carrying a stock level can be returned; placeholder rows pass
    /// CanReturnReplenishment but exit here on the null StockLevel.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReturnReplenishment))]
    private async Task ReturnReplenishment()
    {
        if (SelectedReplenishment == null)
            return;

        var stockLevel = SelectedReplenishment.StockLevel;
        if (stockLevel == null)
            return;

        await ReturnReplenishmentCore(stockLevel);
    }

    private bool CanReturnReplenishment()
    {
        if (SelectedReplenishment == null) return false;
        return true;
    }
    
    /// <summary>
    /// Returns every replenishment of the run in one service call, then reloads the run.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReturnAllReplenishments))]
    private async Task ReturnAllReplenishments()
    {
        try
        {            
            await _productionRunService.ReturnAllReplenishmentsAsync(ProductionRunModel.Id!.Value);
            await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
            _toastManager.Show("Operação realizada com sucesso.", "Successo", hostName: "WindowArea");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao retornar todos os abastecimentos");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }
    private bool CanReturnAllReplenishments()
    {
        return true;
    }
    /// <summary>
    /// Any text input is treated as a scanned barcode.
    /// </summary>
    public async Task HandleTextInputAsync(string text)
    {
        await ProcessBarcode(text);
    }


    /// <summary>
    /// Matches the text first against handling-unit identifiers of rows already in the grid and
    /// returns true whenever one matches, even if that return is later cancelled or fails.
    /// Otherwise the result comes from TryLoadLocalProduct.
    /// </summary>
    protected async Task<bool> ProcessBarcode(string barcodeText)
    {
        var activeStockLevel = Replenishments
            .Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier != null)
            .Select(l => l.StockLevel)
            .FirstOrDefault(sl => sl!.HandlingUnit!.HandlingUnitIdentifier == barcodeText);

        if (activeStockLevel != null)
        {
            await ReturnReplenishmentCore(activeStockLevel);
            return true;
        }

        return await TryLoadLocalProduct(barcodeText);
    }
    
    /// <summary>
    /// Finds where the stock came from by reading its movement history for the same handling unit,
    /// lot and product, treating the list as chronological with the newest entry last. Example: In
    /// at W1, Out at W1, In at P with the stock now at P: the last entry is at P, and the newest In
    /// at a place other than P is W1, so W1 is the origin.
    /// </summary>
    protected async Task ReturnReplenishmentCore(StockLevel stockLevel)
    {
        try
        {
            var filter = new InventoryFilter()
            {
                HandlingUnitId = stockLevel.HandlingUnit!.Id,
                LotId = stockLevel.Lot?.Id,
                ProductIds = [stockLevel.Product!.Id!.Value]
            };
            var stockHistory = await _inventoryService.GetStockHistoryAsync(filter);

            // At least two movements are needed: one that brought the stock to its current
            // location and an earlier one at its source.
            if (stockHistory.Count <= 1)
            {
                _messageDialogService.Show("Erro interno - não é possível determinar o local de origem", "Erro Interno",
                    MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            var createMovement = stockHistory.Last();     
            // The newest movement must be at the stock's current location, otherwise the history
            // does not describe this stock's last move.
            if (createMovement.LocationId != stockLevel.Location!.Id)
            {
                _messageDialogService.Show("Erro interno - descrepancia de local de stock", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            var actualLocationMovement = stockHistory.LastOrDefault(m => m.LocationId != stockLevel.Location!.Id && m.Direction == StockMovementDirection.In);
            if (actualLocationMovement == null)
            {
                _messageDialogService.Show("Erro interno - não é possível determinar o local de origem", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            var originLocation = actualLocationMovement.Location;
            
            // After the operator confirms, the whole quantity is sent back to the derived origin
            // location.
            var dialog = new ProductionReturnReplenishmentDialog(stockLevel, originLocation, stockLevel.Quantity);
            var dialogResult = dialog.ShowDialog();
            if (dialogResult == null || dialog.Result == null)
                return;

            await _productionRunService.ReturnReplenishmentAsync(ProductionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity, originLocation.Id!.Value);
            
            _toastManager.Show("Movimento de saida realizado com sucesso.", "Successo", hostName: "WindowArea");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao devolver abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Resolves a scanned label to a handling unit and adds its stock to production. The unit must
    /// hold exactly one stock level with Available above zero, the run must have active batches,
    /// and a replenishment for that product must already be listed; each failed check shows a toast
    /// and returns false.
    /// </summary>
    protected async Task<bool> TryLoadLocalProduct(string barcodeText)
    {
        var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);
        if (handlingUnit == null)
            return false;

        // Zero-stock levels are included and then filtered by Available, so a unit holding only
        // reserved or empty stock is reported as having none available.
        var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter() { HandlingUnitId = handlingUnit.Id }, showHandlingUnitsInLocation: true, includeZeroStock: true);

        var availableStockLevels = stockLevels.Where(sl => sl.Available > 0).ToList();
        if (availableStockLevels.Count == 0)
        {
            _toastManager.ShowError($"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}", "Erro", hostName: "WindowArea");
            return false;
        }
        if (availableStockLevels.Count > 1)
        {
            _toastManager.ShowError($"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}", "Erro", hostName: "WindowArea");
            return false;
        }
        
        if (ProductionRunModel.ActiveProductionBatches.Count == 0)
        {
            _toastManager.ShowError("Nenhum lote de produção ativo", "Erro", hostName: "WindowArea");   
            return false;
        }

        var stockLevel = availableStockLevels.First();

        // Looks among the parents of the current rows, placeholder rows included, so a required
        // product that has no stock yet can still be matched.
        var replenishment = Replenishments.Select(r => r.Parent).FirstOrDefault(r => r.Product!.Id == stockLevel.Product!.Id);
        
        if (replenishment == null)
        {
            _toastManager.ShowError($"Nenhum abastecimento encontrado para o produto {stockLevel.Product!.Name}", "Erro", hostName: "WindowArea");   
            return false;
        }
        
        // The product is reloaded with its ProductType so the type code can be checked.
        var product = await _productService.FindByIdAsync(replenishment.Product!.Id!.Value, ["ProductType"]);
        if (product == null)
        {
            _toastManager.ShowError($"Product null", "Erro", hostName: "WindowArea");
            return false;
        }
        
        if (product.ProductType.Code == "rawegg")
        {
            if (stockLevel.Lot == null)
            {
                _toastManager.ShowError($"stockLevel.Lot null", "Erro", hostName: "WindowArea");
                return false;
            }
            
            // For raw eggs the producer must match the one on the first line already in
            // production; when nothing has been added yet, any producer is accepted.
            if (replenishment.Lines.Count > 0)
            {
                var firstReplenishmentLine = replenishment.Lines.First();
                if (stockLevel.Lot.EggProducerCode != firstReplenishmentLine.StockLevel!.Lot!.EggProducerCode)
                {
                    _toastManager.ShowError("O produtor não pode ser diferente do definido para esta produção", "Erro", hostName: "WindowArea");
                    return false;
                }
            }
        }
        // Adds the full quantity of the single available stock level and reports success.
        await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);
        _toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo", hostName: "WindowArea");
        return true;
    }

}
