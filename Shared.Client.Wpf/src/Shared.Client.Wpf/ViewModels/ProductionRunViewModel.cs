/*
 * Runs a production-run screen for the terminal's egg grader. It loads the day's run or creates
 * one, then lets the operator manage products, supplies, batches, replenishments and grader
 * consumables through commands. Most of these commands call a service and then reload the run.
 * Data-changing service calls run inside ExecuteExclusiveAsync, which serializes operations with
 * one semaphore, lets nested calls on the same async flow pass, and raises IsBusy around the
 * outermost call. Entity events from the event store trigger reloads. While a local operation
 * holds a SuppressExternalRefresh scope, run updates are only recorded, then replayed as one
 * refresh when the last scope closes.
 */
using Microsoft.Extensions.Logging;

using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Disposables;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Data.Entities.Enums;
using Shared.Util;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Wpf.GroupDescriptions;

using CloneExtensions;

using System.CodeDom.Compiler;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.ViewModels;
using Shared.Client.Managers;
using Shared.Client.Interfaces;
using Shared.Wpf.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using ThrottleDebounce;
using Shared.Common;
using Microsoft.Extensions.Logging.Abstractions;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionRunViewModel : ViewModelBase, ITextInputHandler
{
    readonly IDocumentService _documentService;
    readonly IEggGraderService _eggGraderService;
    readonly IEggProductionSystemService _eggProductionSystemService;
    readonly IHandlingUnitService _handlingUnitService;
    readonly IInventoryService _inventoryService;
    readonly ILogger<ProductionRunViewModel> _logger;
    readonly ILocationService _locationService;
    readonly IMessageDialogService _messageDialogService;
    readonly ProductionReplenishmentService _productionReplenishmentService;
    readonly IProductionRunService _productionRunService;
    readonly IProductionRunStatusService _productionRunStatusService;
    readonly IProductionRunSupplyStatusService _productionRunSupplyStatusService;
    readonly IProductionStateService _productionStateService;
    readonly ISeriesService _seriesService;
    readonly ITerminalService _terminalService;
    readonly IToastManager _toastManager;
    readonly IUIThreadHelper _uiThreadHelper;
    readonly SessionManager _sessionManager;
    readonly IEntityEventStore _entityEventStore;

    /// <summary>
    /// Lets one outermost exclusive operation run at a time. SemaphoreSlim is not reentrant, so
    /// nested calls skip it by checking _exclusiveDepth instead of waiting.
    /// </summary>
    private readonly SemaphoreSlim _operationGate = new(1, 1);
    /// <summary>
    /// Nesting depth of ExecuteExclusiveAsync on the current async flow. Because it is AsyncLocal,
    /// an action started by the outermost call sees depth 1 and skips the gate. A flow that did not
    /// start inside an exclusive action sees 0 and waits.
    /// </summary>
    private readonly AsyncLocal<int> _exclusiveDepth = new();
    private readonly CompositeDisposable _disposables = new();

    /// <summary>
    /// Number of open SuppressExternalRefresh scopes. While it is above zero, run-update events
    /// only set _refreshPending.
    /// </summary>
    int _suppressRefreshCount = 0;
    /// <summary>
    /// Set to 1 when a run refresh is requested during suppression. The scope that brings the count
    /// to zero exchanges it back to 0, so several requests collapse into a single refresh.
    /// </summary>
    int _refreshPending = 0;
    /// <summary>
    /// Token source of the latest RefreshProductionRunAsync. A newer refresh cancels and replaces
    /// it, so a superseded refresh that is still waiting for the gate, or is between its fetch
    /// steps, throws instead of applying stale data.
    /// </summary>
    CancellationTokenSource? _refreshCts;

    Terminal? _terminal;
    Location? _terminalBuilding;
    Series? _terminalSeries;

    /// <summary>
    /// Lookup lists filled by RefreshData. Other methods pick entries from them with First by code,
    /// which throws InvalidOperationException when a list is empty or lacks the code. RefreshData
    /// must therefore run before runs, products or supplies are created or a status is changed.
    /// </summary>
    private List<ProductionState> _productionStates = [];
    private List<ProductionRunStatus> _productionRunStatuses = [];
    private List<ProductionRunSupplyStatus> _productionRunSupplyStatuses = [];
    
    /// <summary>
    /// Trailing-only debouncer around RefreshReplenishments with a 200 ms window. A burst of calls
    /// produces one recalculation once calls have stopped for 200 ms.
    /// </summary>
    private readonly RateLimitedFunc<Task> _refreshReplenishmentsDebounced;

    /// <summary>
    /// Replaced as a whole by SetupProductionRunModelAsync on each reload. The attribute requeries
    /// ShowEggGraderSettingsCommand only on that replacement. A grader change inside the same model
    /// reaches the command through ProductionRunModel_PropertyChanged.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(ShowEggGraderSettingsCommand))] ProductionRunModel productionRunModel = new ProductionRunModel();

    [ObservableProperty] ObservableCollection<EggProductionSystem> eggProductionSystems = new ObservableCollection<EggProductionSystem>();

    /// <summary>
    /// RefreshReplenishments clears and refills this list, and this class does not reassign it. The
    /// grouped ReplenishmentsView built in the constructor wraps this same instance.
    /// </summary>
    [ObservableProperty] public ObservableCollection<ProductionReplenishmentLineModel> replenishments = new ObservableCollection<ProductionReplenishmentLineModel>();
    /// <summary>
    /// RefreshConsumables clears and refills this list, and it is not reassigned here.
    /// ConsumablesView wraps this instance and groups it by equipment name.
    /// </summary>
    [ObservableProperty] public ObservableCollection<ConsumableModel> consumables = new ObservableCollection<ConsumableModel>();

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(AddReplenishmentCommand)), NotifyCanExecuteChangedFor(nameof(ReturnReplenishmentCommand))]
    public ProductionReplenishmentLineModel? selectedReplenishment;

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(LoadConsumableCommand)), NotifyCanExecuteChangedFor(nameof(SwapConsumableCommand))]
    public ConsumableModel? selectedConsumable;

    [ObservableProperty] ListCollectionView? productionRunProductsView;
    [ObservableProperty] ListCollectionView? replenishmentsView;
    [ObservableProperty] ListCollectionView? consumablesView;

    [ObservableProperty] string mobaRunningStateText = "Estado: Sem informação";
    [ObservableProperty] Brush mobaRunningStateColor = Brushes.LightGray;

    /// <summary>
    /// Set by RefreshIsRunning from the run's status code. The attributes re-notify the three
    /// derived properties below whenever it changes.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(StartButtonVisibility)), NotifyPropertyChangedFor(nameof(StopButtonVisibility)), NotifyPropertyChangedFor(nameof(IsStopped))]
    bool isRunning;

    public bool IsStopped => !IsRunning;
    public Visibility StartButtonVisibility => !IsRunning ? Visibility.Visible : Visibility.Collapsed;
    public Visibility StopButtonVisibility => IsRunning ? Visibility.Visible : Visibility.Collapsed;

    [ObservableProperty] ListCollectionView? productionRunSuppliesView;
    
    /// <summary>
    /// A reload creates new model instances, so after one this is reassigned to the instance with
    /// the same Id, either by RefreshProductionRunAsync or by the command that triggered the
    /// reload.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(RemoveOrFinishProductCommand)), NotifyCanExecuteChangedFor(nameof(StartProductionCommand)), NotifyCanExecuteChangedFor(nameof(PauseProductionCommand))]
    ProductionRunProductModel? selectedProductionRunProduct;
    
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(RemoveSupplyCommand)), NotifyCanExecuteChangedFor(nameof(MoveUpSupplyCommand)), NotifyCanExecuteChangedFor(nameof(MoveDownSupplyCommand)), NotifyCanExecuteChangedFor(nameof(ActivateSupplyCommand))]
    ProductionRunSupplyModel? selectedProductionRunSupply;

    [ObservableProperty] int selectedTabIndex;

    /// <summary>
    /// Ids of products for which HasNecessaryReplenishmentsAsync returned true. A new set is
    /// assigned instead of mutating the old one, so the generated setter sees a different value and
    /// runs OnProductionRunProductsWithReplenishmentsChanged.
    /// </summary>
    [ObservableProperty]
    HashSet<Guid> productionRunProductsWithReplenishments = [];

    /// <summary>
    /// RefreshReplenishmentStats sets these four values together on the UI thread.
    /// </summary>
    [ObservableProperty] int replenishmentsWithoutStockCount = 0;
    [ObservableProperty] bool hasReplenishmentsWithoutStock = false;

    [ObservableProperty] int replenishmentsRunningLowCount = 0;
    [ObservableProperty] bool hasReplenishmentsRunningLow = false;
    
    /// <summary>
    /// Stores the services, creates the debouncer and the two grouped views, and registers four
    /// event-store handlers. Their registrations go into _disposables so that Dispose releases
    /// them.
    /// </summary>
    public ProductionRunViewModel(IDocumentService documentService, IEggGraderService eggGraderService, IEggProductionSystemService eggProductionSystemService, IHandlingUnitService handlingUnitService, IInventoryService inventoryService, ILogger<ProductionRunViewModel> logger, ILocationService locationService, IMessageDialogService messageDialogService, IProductService productService, ProductionReplenishmentService productionReplenishmentService, IProductionRunService productionRunService, IProductionRunStatusService productionRunStatusService, IProductionRunSupplyStatusService productionRunSupplyStatusService, IProductionStateService productionStateService, ISeriesService seriesService, ITerminalService terminalService, IToastManager toastManager, IEntityEventStore entityEventStore, SessionManager sessionManager, IUIThreadHelper uiThreadHelper)
    {
        _documentService = documentService;
        _eggGraderService = eggGraderService;
        _eggProductionSystemService = eggProductionSystemService;
        _handlingUnitService = handlingUnitService;
        _inventoryService = inventoryService;
        _logger = logger;
        _locationService = locationService;
        _messageDialogService = messageDialogService;
        _productionReplenishmentService = productionReplenishmentService;
        _productionRunService = productionRunService;
        _productionRunStatusService = productionRunStatusService;
        _productionRunSupplyStatusService = productionRunSupplyStatusService;
        _productionStateService = productionStateService;
        _seriesService = seriesService;
        _terminalService = terminalService;
        _toastManager = toastManager;
        _entityEventStore = entityEventStore;
        _sessionManager = sessionManager;
        _uiThreadHelper = uiThreadHelper;

        _refreshReplenishmentsDebounced = Debouncer.Debounce(
            RefreshReplenishments,
            TimeSpan.FromMilliseconds(200),
            leading: false,
            trailing: true
        );
        
        // Lines are grouped first by whether their parent requirement is required, then by the
        // parent itself, so all lines of one requirement sit under one header. The property paths
        // are resolved against each line at run time.
        ReplenishmentsView = new ListCollectionView(Replenishments);
        ReplenishmentsView.GroupDescriptions.Add(new PropertyGroupDescription("Parent.IsRequired"));
        ReplenishmentsView.GroupDescriptions.Add(new PropertyGroupDescription("Parent"));
        ConsumablesView = new ListCollectionView(Consumables);
        ConsumablesView.GroupDescriptions.Add(new PropertyGroupDescription("EggGraderEquipment.Name"));

        // Only the grader of the current run is reloaded. The task is started without awaiting and
        // has LogExceptions attached.
        _disposables.Add(_entityEventStore.RegisterHandler<EntityUpdatedEvent<EggGrader, Guid>>(evt =>
        {
            if (ProductionRunModel.EggGrader is null)
                return;

            if (ProductionRunModel.EggGrader.Id != evt.EntityId)
                return;

            RefreshEggGraderAsync().LogExceptions(_logger, nameof(RefreshEggGraderAsync));
        }));

        // A change to any Document schedules the debounced replenishment recalculation. Changes
        // that arrive within 200 ms of each other produce one run.
        _disposables.Add(_entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            RefreshReplenishmentsDebounced().LogExceptions(_logger, nameof(RefreshReplenishmentsDebounced));
        }));

        // The terminal is reloaded only when the changed terminal is the session's terminal. The
        // returned task is not awaited here.
        _disposables.Add(_entityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(evt =>
        {
            if (_terminal?.Id is null)
                return;

            if (_terminal.Id != evt.EntityId)
                return;

            RefreshTerminal();
        }));
        
        // Run updates go through RequestProductionRunRefresh, which defers them while a local
        // operation holds a suppression scope.
        _disposables.Add(_entityEventStore.RegisterHandler<EntityUpdatedEvent<ProductionRun, Guid>>(evt =>
        {
            if (ProductionRunModel is null)
                return;

            if (evt.EntityId != ProductionRunModel.Id)
                return;

            RequestProductionRunRefresh();
        }));
    }

    /// <summary>
    /// Opens a suppression scope, and scopes can nest. Disposing the last one replays at most one
    /// deferred refresh. Example: AddProduct opens a scope (count 1) and StartProduction opens
    /// another (count 2). An update event in between sets pending to 1. Closing StartProduction's
    /// scope leaves the count at 1. Closing AddProduct's scope reaches 0, exchanges pending from 1
    /// to 0, and refreshes once.
    /// </summary>
    private IDisposable SuppressExternalRefresh()
    {
        Interlocked.Increment(ref _suppressRefreshCount);
        
        return new DisposableAction(() =>
        {
            if (Interlocked.Decrement(ref _suppressRefreshCount) == 0)
            {
                if (Interlocked.Exchange(ref _refreshPending, 0) == 1)
                    RequestProductionRunRefresh();
            }
        });
    }

    /// <summary>
    /// Starts a refresh now, or records one for later. RefreshProductionRunAsync opens its own
    /// suppression scope, so run events that arrive during a refresh cause exactly one more refresh
    /// after it ends.
    /// </summary>
    private void RequestProductionRunRefresh()
    {
        if (Volatile.Read(ref _suppressRefreshCount) > 0)
        {
            Interlocked.Exchange(ref _refreshPending, 1);
            return;
        }

        RefreshProductionRunAsync().LogExceptions(_logger, nameof(RefreshProductionRunAsync));
    }
    
    /// <summary>
    /// An outer call waits on the gate (cancellable by ct), sets depth 1, sets IsBusy on the UI
    /// thread and runs the action. Its finally block clears IsBusy, resets the depth and releases
    /// the gate even when the action throws. A nested call runs the action directly and only tracks
    /// depth, because waiting on the semaphore it already holds would deadlock. Example:
    /// ActivateSupply's outer call sets depth 1, and its inner call raises it to 2 and then back to
    /// 1.
    /// </summary>
    private async Task ExecuteExclusiveAsync(
        Func<CancellationToken, Task> action,
        CancellationToken ct)
    {
        if (_exclusiveDepth.Value > 0)
        {
            _exclusiveDepth.Value++;
            try
            {
                await action(ct);
            }
            finally
            {
                _exclusiveDepth.Value--;
            }

            return;
        }

        // The wait comes before the try, so a cancelled wait throws OperationCanceledException
        // without touching IsBusy or releasing a gate it never acquired.
        await _operationGate.WaitAsync(ct);
        _exclusiveDepth.Value = 1;
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            base.IsBusy = true;
            return Task.CompletedTask;
        });
        try
        {
            await action(ct);
        }
        finally
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                base.IsBusy = false;
                return Task.CompletedTask;
            });

            _exclusiveDepth.Value = 0;
            _operationGate.Release();
        }
    }
    
    /// <summary>
    /// Routes scanned text by the selected tab. Index 2 treats it as a replenishment handling-unit
    /// code and index 3 as a consumable code. On any other tab the text is ignored.
    /// </summary>
    public async Task HandleTextInputAsync(string text)
    {
        switch (SelectedTabIndex)
        {
            case 2:
                await ProcessBarcodeReplenishments(text);
                break;
            case 3:
                await ProcessBarcodeConsumables(text);
                break;
        }
    }

    #region InitializeAsync
    /// <summary>
    /// Any exception during loading is logged and shown in a dialog instead of propagating. The
    /// view model keeps whatever state loading had reached.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        try
        {
            await Task.WhenAll(LoadDataAsync());
        }
        catch (Exception ex)
        {

            _logger.LogError(ex, "Erro ao inicializar ProductionRunViewModel");
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// The order of steps matters. The terminal must be loaded before its egg grader is read, and
    /// RefreshData must fill the status lists before PrepareNewProductionRunAsync looks up the
    /// Draft status.
    /// </summary>
    private async Task LoadDataAsync()
    {
        await RefreshTerminal();
        await RefreshData();
        
        var eggGraderId = _terminal?.EggGrader?.Id;
        if (eggGraderId is null)
            throw new Exception("Classificadora não definida no terminal");

        // The grader Id was already checked for null above, so the null-forgiving operators here
        // hold.
        var productionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(_terminal!.EggGrader!.Id!.Value);

        if (productionRun is null)
        {
            await PrepareNewProductionRunAsync();
        }
        else
        {
            await LoadProductionRunAsync(productionRun.Id!.Value);
            
            // Only the date parts are compared. A run dated on an earlier day, at any time, is
            // finalized, while a run dated today is kept.
            if(productionRun.Date.Date < DateTime.Today)
            {
                // Vamos finalizar a produção do dia anterior e iniciar a nova
                await FinishingAndStartNewAsync();
            }
        }
    }

    /// <summary>
    /// Finalizing the old run and creating the new one share one exclusive block.
    /// PrepareNewProductionRunAsync saves through SaveEntityAsync, whose own ExecuteExclusiveAsync
    /// runs nested on this flow and therefore does not wait for the gate held here. Failures are
    /// logged and shown rather than thrown back to LoadDataAsync.
    /// </summary>
    private async Task FinishingAndStartNewAsync()
    {
        if (ProductionRunModel is null)
            return;

        try
        {
            using (SuppressExternalRefresh())
            {
                await ExecuteExclusiveAsync(async _ =>
                {
                    // Trocar para o dia de hoje e iniciar
                    await _productionRunService.FinalizeProductionRunAsync(ProductionRunModel.Id!.Value);
                    await PrepareNewProductionRunAsync();
                }, CancellationToken.None
                );
            }
        }

        #region catch-block

        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao finalizar produção do dia anterior");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }

        #endregion
    }

    /// <summary>
    /// Throws when the session has no terminal, when the terminal is not found, or when it has no
    /// egg grader. The include list loads the locations and the grader that later steps read from
    /// the terminal.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        if(_sessionManager.TerminalId is null)
            throw new InvalidOperationException("Sessão sem terminal");

        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, ["Series", "Location", "ComponentLocation", "FinishedProductLocation", "EggGrader", "EggGrader.PackingCenterLocation"]);
        
        if(_terminal is null)
            throw new Exception("Terminal não encontrado");

        if (_terminal.EggGrader is null)
            throw new Exception("Terminal sem classificadora definida");

        _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);

        // The building is the parent of the terminal's location when it has one, otherwise the
        // location itself. Only one level is climbed. Example: a location L with ParentId B gives
        // B, even if B has a parent of its own.
        _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
        if (_terminalBuilding.ParentId != null)
            _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
    }
    
    /// <summary>
    /// The four loads are independent and run concurrently. Three of them only replace private
    /// lookup lists, while the production-system list is rebuilt on the UI thread.
    /// </summary>
    protected async Task RefreshData()
    {
        await Task.WhenAll
        (
            RefreshEggProductionSystems(),
            RefreshProductionRunStatusesAsync(),
            RefreshProductionRunSupplyStatusesAsync(),
            RefreshProductionStatesAsync()
        );
    }

    /// <summary>
    /// Reloads the run's grader with the run includes and swaps in a new EggGraderModel on the UI
    /// thread, or null when the grader is no longer found. ProductionRunModel_PropertyChanged
    /// reacts to the EggGrader property name by requerying ShowEggGraderSettingsCommand.
    /// </summary>
    protected async Task RefreshEggGraderAsync()
    {
        var eggGraderId = ProductionRunModel.EggGrader?.Id;
        if(eggGraderId is null)
        {
            Console.WriteLine($"{nameof(RefreshEggGraderAsync)} - {nameof(ProductionRunModel)}.{nameof(ProductionRunModel.EggGrader)}?.{nameof(BaseEntityModel<>.Id)} is null");
            return;
        }
        var eggGrader = await _eggGraderService.FindByIdAsync(ProductionRunModel.EggGrader.Id!.Value, EggGraderUtil.ProductionRunIncludes);

        _uiThreadHelper.RunOnUIThread(() =>
        {
            ProductionRunModel.EggGrader = eggGrader != null ? new EggGraderModel(eggGrader) : null;
        });
    }
    
    /// <summary>
    /// The list is cleared and refilled rather than replaced, so bindings to EggProductionSystems
    /// keep the same collection.
    /// </summary>
    protected async Task RefreshEggProductionSystems()
    {
        var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

        _uiThreadHelper.RunOnUIThread(() =>
        {
            EggProductionSystems.Clear();
            foreach (var eggProductionSystem in eggProductionSystems)
            {
                EggProductionSystems.Add(eggProductionSystem);
            }
        });
    }
    
    protected async Task RefreshProductionRunStatusesAsync()
    {
        _productionRunStatuses = await _productionRunStatusService.GetAllAsync();
    }

    protected async Task RefreshProductionRunSupplyStatusesAsync()
    {
        _productionRunSupplyStatuses = await _productionRunSupplyStatusService.GetAllAsync();
    }

    protected async Task RefreshProductionStatesAsync()
    {
        _productionStates = await _productionStateService.GetAllAsync();
    }

    /// <summary>
    /// A missing model or status gives false, which shows the start button and hides the stop
    /// button.
    /// </summary>
    void RefreshIsRunning()
    {
        IsRunning = ProductionRunModel?.ProductionRunStatus?.Code == ProductionRunStatus.InProgress;
    }
    
    /// <summary>
    /// Loads the run with full includes. A missing run throws ProductionRunNotFoundException, which
    /// the calling commands catch and report.
    /// </summary>
    private async Task LoadProductionRunAsync(Guid productionRunId)
    {
        var productionRun = await _productionRunService.FindByIdAsync(productionRunId, ProductionRunUtil.Includes) ?? throw new ProductionRunNotFoundException();
        
        await SetupProductionRunModelAsync(productionRun);
    }
    
    /// <summary>
    /// Builds a new model from the entity and swaps it in on the UI thread. First it detaches the
    /// handlers from the old model so that model no longer drives this view model. It then seeds
    /// product flags from the last known replenishment set, rebuilds the sorted and grouped views
    /// over the new collections, and attaches handlers to the new model. Replenishments and
    /// consumables are recalculated afterwards, outside the UI-thread call, because they read the
    /// new model and await services.
    /// </summary>
    private async Task SetupProductionRunModelAsync(ProductionRun productionRun)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            if (ProductionRunModel is not null)
            {
                ProductionRunModel.ProductionRunProductPropertyChanged -= ProductionRunModel_ProductionRunProductPropertyChanged;
                ProductionRunModel.ProductionRunSupplyPropertyChanged -= ProductionRunModel_ProductionRunSupplyPropertyChanged;
                ProductionRunModel.PropertyChanged -= ProductionRunModel_PropertyChanged;
                ProductionRunModel.ProductionRunProducts.CollectionChanged -= ProductionRunViewModel_ProductionRunProductsCollectionChanged;
            }

            var productionRunModel = new ProductionRunModel(productionRun);
            foreach (var productionRunProduct in productionRunModel.ProductionRunProducts)
            {
                // Seeding HasReplenishments from the previous set keeps the start buttons steady
                // until RefreshReplenishments computes a fresh set.
                if (productionRunProduct.Id is not null)
                {
                    productionRunProduct.HasReplenishments =
                        ProductionRunProductsWithReplenishments.Contains(productionRunProduct.Id!.Value);
                }
            }

            ProductionRunModel = productionRunModel;

            // Active products sort by StateSortOrder descending, then by start date ascending. The
            // views must be rebuilt because the new model owns new collections.
            ProductionRunProductsView = new ListCollectionView(ProductionRunModel.ActiveProductionRunProducts);
            ProductionRunProductsView.SortDescriptions.Add(
                new SortDescription(nameof(ProductionRunProductModel.StateSortOrder), ListSortDirection.Descending)
            );
            ProductionRunProductsView.SortDescriptions.Add(
                new SortDescription(nameof(ProductionRunProductModel.StartDate), ListSortDirection.Ascending)
            );

            // Supplies with IsNext false sort before those with IsNext true, then by SortOrder.
            // Groups nest by scope label, then by IsNext, then by supply status through
            // ObjectByKeyGroupDescription with an Id key.
            ProductionRunSuppliesView = new ListCollectionView(ProductionRunModel.ProductionRunSupplies);
            ProductionRunSuppliesView.SortDescriptions.Add(new SortDescription(nameof(ProductionRunSupplyModel.IsNext), ListSortDirection.Ascending));
            ProductionRunSuppliesView.SortDescriptions.Add(new SortDescription(nameof(ProductionRunSupplyModel.SortOrder), ListSortDirection.Ascending));
            ProductionRunSuppliesView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRunSupplyModel.ScopeGroupLabel)));
            ProductionRunSuppliesView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRunSupplyModel.IsNext)));
            ProductionRunSuppliesView.GroupDescriptions.Add(new ObjectByKeyGroupDescription<ProductionRunSupplyModel, ProductionRunSupplyStatus?, Guid?>(item => item.ProductionRunSupplyStatus, item => item.Id));

            // Requeried here because StartAllProductionsCommand depends on the new model's
            // products, and no product event has fired for them yet.
            StartAllProductionsCommand.NotifyCanExecuteChanged();
            ProductionRunModel.PropertyChanged += ProductionRunModel_PropertyChanged;
            ProductionRunModel.ProductionRunProductPropertyChanged += ProductionRunModel_ProductionRunProductPropertyChanged;
            ProductionRunModel.ProductionRunSupplyPropertyChanged += ProductionRunModel_ProductionRunSupplyPropertyChanged;
            ProductionRunModel.ProductionRunProducts.CollectionChanged += ProductionRunViewModel_ProductionRunProductsCollectionChanged;
            // Runs last so that IsRunning matches the new model's status, since replacing the
            // model raises no status change on the model itself.
            RefreshIsRunning();
        });
        
        await RefreshReplenishments();
        await RefreshConsumables();
    }

    /// <summary>
    /// Adding or removing products changes whether all products can start.
    /// </summary>
    private void ProductionRunViewModel_ProductionRunProductsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        StartAllProductionsCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Marshalled to the UI thread because it changes command state and IsRunning, both of which
    /// drive bindings.
    /// </summary>
    void ProductionRunModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _uiThreadHelper.RunOnUIThread(() =>
        {
            switch (e.PropertyName)
            {
                case nameof(ProductionRunModel.EggGrader):
                    ShowEggGraderSettingsCommand.NotifyCanExecuteChanged();
                    break;
                case nameof(ProductionRunModel.ProductionRunStatus):
                    RefreshIsRunning();
                    break;
            }
        });
    }

    /// <summary>
    /// A change on any product can alter StartAll's answer, so that command is requeried for every
    /// sender. The per-product commands depend only on the selected product, so processing stops
    /// for other senders.
    /// </summary>
    void ProductionRunModel_ProductionRunProductPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _uiThreadHelper.RunOnUIThread(() =>
        {
            if (sender is not ProductionRunProductModel productionRunProduct)
                return;

            StartAllProductionsCommand.NotifyCanExecuteChanged();
            
            if (productionRunProduct != SelectedProductionRunProduct)
                return;

            StartProductionCommand.NotifyCanExecuteChanged();
            PauseProductionCommand.NotifyCanExecuteChanged();
            RemoveOrFinishProductCommand.NotifyCanExecuteChanged();
        });
    }

    /// <summary>
    /// The supply commands read the selected supply, so property changes on any other supply are
    /// ignored here.
    /// </summary>
    void ProductionRunModel_ProductionRunSupplyPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _uiThreadHelper.RunOnUIThread(() =>
        {
            if (sender is not ProductionRunSupplyModel productionRunSupply)
                return;

            if (productionRunSupply != SelectedProductionRunSupply)
                return;

            RemoveSupplyCommand.NotifyCanExecuteChanged();
            MoveUpSupplyCommand.NotifyCanExecuteChanged();
            MoveDownSupplyCommand.NotifyCanExecuteChanged();
            ActivateSupplyCommand.NotifyCanExecuteChanged();
        });
    }

    /// <summary>
    /// Reloads the current run by Id inside a suppression scope and the exclusive gate. It then
    /// reselects the supply and the product by Id, because the reload creates new model instances.
    /// A refresh cancelled by a newer call throws OperationCanceledException out of this method.
    /// </summary>
    protected async Task RefreshProductionRunAsync()
    {
        if (ProductionRunModel?.Id is null)
            return;

        var id = ProductionRunModel.Id.Value;
        var selectedProductionRunSupplyId = SelectedProductionRunSupply?.Id;
        var selectedProductionRunProductId = SelectedProductionRunProduct?.Id;
        
        // Interlocked.Exchange makes the new source current before the old one is cancelled. Two
        // concurrent calls therefore each cancel exactly the source they replaced.
        var newCts = new CancellationTokenSource();
        var oldCts = Interlocked.Exchange(ref _refreshCts, newCts);
        oldCts?.Cancel();
        oldCts?.Dispose();

        var ct = newCts.Token;
        
        using (SuppressExternalRefresh())
        {
            await ExecuteExclusiveAsync(async token =>
            {
                // The token is checked before and after the fetch, so a refresh superseded while
                // waiting or fetching stops before it replaces the model.
                token.ThrowIfCancellationRequested();
                var productionRun = await _productionRunService.FindByIdAsync(id, ProductionRunUtil.Includes) ?? throw new ProductionRunNotFoundException();
                token.ThrowIfCancellationRequested();
                await SetupProductionRunModelAsync(productionRun);
                _uiThreadHelper.RunOnUIThread(() =>
                {
                    SelectedProductionRunSupply = selectedProductionRunSupplyId is null
                        ? null
                        : ProductionRunModel.ProductionRunSupplies.FirstOrDefault(x => x.Id == selectedProductionRunSupplyId);
                    SelectedProductionRunProduct = selectedProductionRunProductId is null
                        ? null
                        : ProductionRunModel.ProductionRunProducts.FirstOrDefault(x => x.Id == selectedProductionRunProductId);
                });

            }, ct);
        }
    }
    
    #endregion
    
    /// <summary>
    /// Builds a Draft run dated today, with locations taken from the terminal and its grader, and
    /// saves it. It then reloads the run by the returned Id so the model gets the full include
    /// graph. RefreshTerminal and RefreshData must have run first, because without a Draft status
    /// First throws.
    /// </summary>
    private async Task PrepareNewProductionRunAsync() 
    {
        var eggGraderId = _terminal?.EggGrader?.Id;
        if(eggGraderId == null)
            throw new Exception("Classificadora não definida no terminal");
        
        var productionRun = new ProductionRun
        {
            Date = DateTime.Today,
            StartDateTime = DateTime.Now,
            EggGrader = _terminal?.EggGrader,
            PackingCenterLocation = _terminal?.EggGrader.PackingCenterLocation,
            ProductionRunStatus = _productionRunStatuses.First(ps => ps.Code == ProductionRunStatus.Draft),
            OriginLocation = _terminal.ComponentLocation,
            DestinationLocation = _terminal.FinishedProductLocation,
            ProductionBatches = [],
        };

        var id = await SaveEntityAsync(productionRun);

        await LoadProductionRunAsync(id);
    }
    
    /// <summary>
    /// Opens the requirements overview modally for the run's destination. The production system
    /// comes from the first active batch, or is null when there is none. Without a destination
    /// nothing happens.
    /// </summary>
    [RelayCommand]
    public async Task ShowProductionRequirementsOverview()
    {
        if(ProductionRunModel.DestinationLocation is null)
            return;
        
        var eggProductionSystemId = ProductionRunModel.ActiveProductionBatches.FirstOrDefault()?.EggProductionSystem?.Id;

        var dlg = new ProductionRequirementsOverviewDialog(
            new ProductionRequirementsOverviewViewModel(
                ProductionRunModel.DestinationLocation.Id!.Value,
                eggProductionSystemId
            )
        );
        dlg.ShowDialog();

        await Task.CompletedTask;
    }

    /// <summary>
    /// Opens the grader settings dialog modally. CanShowEggGraderSettings disables the command
    /// while the run has no grader with an Id.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanShowEggGraderSettings))]
    public async Task ShowEggGraderSettings()
    {
        var eggGraderId = ProductionRunModel.EggGrader?.Id;
        if (eggGraderId is null)
            return;
        
        new EggGraderSettingsDialog(ProductionRunModel.EggGrader.Id!.Value).ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanShowEggGraderSettings()
    {
        if (ProductionRunModel.EggGrader == null)
            return false;

        if (ProductionRunModel.EggGrader.Id is null)
            return false;

        return true;
    }

    /// <summary>
    /// Counts each requirement once, since several lines share one Parent. Only required
    /// requirements count. Stock above zero that is running low adds to the running-low count, and
    /// stock at or below zero adds to the without-stock count. Example: required A with stock 0,
    /// required B with stock 5 and running low, and optional C with stock 0 give one without stock
    /// and one running low.
    /// </summary>
    protected void RefreshReplenishmentStats()
    {
        var (withoutStockCount, runningLowCount) = (0, 0);

        foreach (var replenishment in Replenishments.Select(r => r.Parent).Distinct())
        {
            if (replenishment.IsRequired)
            {
                if (replenishment.Stock > 0)
                {
                    if(replenishment.IsRunningLow)
                        ++runningLowCount;
                }
                else
                {
                    ++withoutStockCount;
                }
            }
        }

        _uiThreadHelper.RunOnUIThread(() =>
        {
            ReplenishmentsWithoutStockCount = withoutStockCount;
            HasReplenishmentsWithoutStock = withoutStockCount > 0;
            ReplenishmentsRunningLowCount = runningLowCount;
            HasReplenishmentsRunningLow = runningLowCount > 0;
        });
    }

    /// <summary>
    /// Generated hook of the observable property. It copies membership in the new set into each
    /// product's HasReplenishments. Products without an Id keep their current flag.
    /// </summary>
    partial void OnProductionRunProductsWithReplenishmentsChanged(HashSet<Guid> oldValue, HashSet<Guid> newValue)
    {
        foreach (var productionRunProduct in ProductionRunModel.ProductionRunProducts)
        {
            if (productionRunProduct.Id is not null)
                productionRunProduct.HasReplenishments = newValue.Contains(productionRunProduct.Id.Value);
        }
    }

    /// <summary>
    /// Awaits the task returned by the debouncer's Invoke. A null result is replaced by a completed
    /// task.
    /// </summary>
    private async Task RefreshReplenishmentsDebounced()
    {
        await (
            _refreshReplenishmentsDebounced.Invoke() ?? Task.CompletedTask
        );
    }

    /// <summary>
    /// Works in two stages. First, each product with a pending NextProductPackaging is checked with
    /// the third argument set to true. If that check passes, the next packaging becomes current,
    /// and once any product has switched, the run is saved and the method returns without
    /// rebuilding lines. Otherwise the lines are recalculated, flattened into Replenishments and
    /// counted. The set of products whose check passes is then rebuilt and published.
    /// </summary>
    private async Task RefreshReplenishments()
    {
        bool hasChanges = false;
        foreach (var productionRunProduct in ProductionRunModel.ProductionRunProducts)
        {
            if (productionRunProduct.Id is not null && productionRunProduct.NextProductPackaging is not null)
            {
                if (await _productionReplenishmentService.HasNecessaryReplenishmentsAsync(ProductionRunModel!,
                        productionRunProduct.Id.Value, true))
                {
                    hasChanges = true;
                    _uiThreadHelper.RunOnUIThread(() =>
                    {
                        productionRunProduct.ProductPackaging = productionRunProduct.NextProductPackaging;
                        productionRunProduct.NextProductPackaging = null;
                    });
                }
            }
        }

        if (hasChanges)
        {
            await SaveAsync();
            return;
        }

        var replenishments = (await _productionReplenishmentService.CalculateReplenishmentsAsync(ProductionRunModel, null,
            showCompleted: false, filterLocations: false));

        _uiThreadHelper.RunOnUIThread(() =>
        {
            Replenishments.Clear();
            foreach (var replenishment in replenishments)
            {
                // A requirement with no lines still gets one placeholder line that holds only
                // Parent. This keeps it visible in the grouped grid and in the distinct-parent
                // checks used by Start, ActivateSupply and RefreshReplenishmentStats.
                if (replenishment.Lines.Count == 0)
                {
                    var model = new ProductionReplenishmentLineModel()
                    {
                        Parent = replenishment
                    };
                    Replenishments.Add(model);
                }
                else
                {
                    foreach (var line in replenishment.Lines)
                    {
                        Replenishments.Add(line);
                    }
                }
            }

            // Refresh re-applies grouping after the bulk refill. The stats are computed inside the
            // same UI block so they read the refilled list.
            ReplenishmentsView!.Refresh();
            
            RefreshReplenishmentStats();
        });

        // Built as a new set and assigned once, so the property change hook runs and updates each
        // product's HasReplenishments.
        var productionRunProductsWithReplenishments = new HashSet<Guid>();
        foreach (var productionRunProduct in ProductionRunModel.ProductionRunProducts)
        {
            if (productionRunProduct.Id is not null)
            {
                var productionRunProductId = productionRunProduct.Id.Value;
                if (await _productionReplenishmentService.HasNecessaryReplenishmentsAsync(ProductionRunModel,
                        productionRunProductId))
                {
                    productionRunProductsWithReplenishments.Add(productionRunProductId);
                }
            }
        }

        _uiThreadHelper.RunOnUIThread(() =>
        {
            ProductionRunProductsWithReplenishments = productionRunProductsWithReplenishments;
        });
    }
    
    /// <summary>
    /// Requires a grader and at least one supply with channels. The new product starts in Draft and
    /// is edited in the detail dialog. After the service adds it and the run reloads, the product
    /// whose Id was not present before is taken as the new one. When the dialog asked to start,
    /// that product is selected and started. Example: Ids {A, B} before the add and {A, B, C} after
    /// it select C.
    /// </summary>
    [RelayCommand]
    public async Task AddProduct()
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                if (ProductionRunModel.EggGrader is null)
                    return;

                var supplyChannels = ProductionRunModel.GetSupplyChannels();
                if (ProductionRunModel.ProductionRunSupplies.Count == 0 || supplyChannels.Count == 0)
                {
                    _messageDialogService.Show("Configurar Fornecimento primeiro", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }

                // _productionStates must contain a Draft entry, or First throws.
                var productionRunProduct = new ProductionRunProduct
                {
                    ProductionState = _productionStates.First(ps => ps.Code == ProductionState.Draft),
                };

                (ProductionRunProductModel? newProductionRunProductModel, bool start) = ShowProductionProductDetailDialog(new ProductionRunProductModel(productionRunProduct, ProductionRunModel));

                if (newProductionRunProductModel is null)
                    return;

                // The snapshot is taken before the add because the reload replaces the collection,
                // and the new product can then be told apart only by its Id.
                var existingProductIds = ProductionRunModel.ProductionRunProducts.Select(p => p.Id).ToHashSet();

                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.AddProductAsync(ProductionRunModel.Id!.Value,
                        newProductionRunProductModel.GetEntity());

                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);

                if (start)
                {
                    var addedProduct = ProductionRunModel.ProductionRunProducts
                        .FirstOrDefault(p => p.Id is not null && !existingProductIds.Contains(p.Id));
                    if (addedProduct is not null)
                    {
                        _uiThreadHelper.RunOnUIThread(() => SelectedProductionRunProduct = addedProduct);
                        await StartProduction();
                    }
                }
            }
        }
        #region catch-block

        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao adicionar produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
        #endregion
    }

    /// <summary>
    /// Only Draft products can be removed. Any other state throws, and the catch below reports the
    /// error.
    /// </summary>
    private async Task RemoveProductAsync(ProductionRunProductModel productionRunProduct)
    {
        try
        {
            if(productionRunProduct.ProductionState.Code != ProductionState.Draft)
                throw new Exception("Só é possivel remover produtos em rascunho");
            
            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.RemoveProductAsync(ProductionRunModel.Id!.Value,
                    productionRunProduct.Id!.Value);

                await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
            }, CancellationToken.None);
        }
        #region catch-blocks
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
        #endregion
    }

    /// <summary>
    /// Draft products are refused here; they go through RemoveProductAsync instead.
    /// </summary>
    private async Task FinishProductAsync(ProductionRunProductModel productionRunProduct)
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                if (productionRunProduct.ProductionState.Code == ProductionState.Draft)
                    throw new Exception("Produto em rascunho");

                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.FinishProductAsync(ProductionRunModel.Id!.Value,
                        productionRunProduct.Id!.Value);

                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);
            }
        }
        #region catch-block
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
        #endregion
    }

    /// <summary>
    /// Chooses the action from the product's state: a Draft product is removed, and a product in
    /// any other state is finished.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveOrFinishProduct))]
    private async Task RemoveOrFinishProduct()
    {
        if (SelectedProductionRunProduct is null)
            return;

        if (SelectedProductionRunProduct.ProductionState.Code == ProductionState.Draft)
            await RemoveProductAsync(SelectedProductionRunProduct);
        else
            await FinishProductAsync(SelectedProductionRunProduct);
    }
    
    /// <summary>
    /// Enabled only when a product is selected and its CanFinish is true. That single flag gates
    /// both the remove branch and the finish branch.
    /// </summary>
    private bool CanRemoveOrFinishProduct()
    {
        if (SelectedProductionRunProduct is null)
            return false;

        if (SelectedProductionRunProduct.CanFinish == false)
            return false;

        return true;
    }
    
    /// <summary>
    /// Checks run in order: a selected product that can start, a supply serving it that has an
    /// active batch, and sufficient replenishments. Each failed check shows a message and stops.
    /// Only after all pass does the service start the product and the run reload. AddProduct and
    /// EditProduction also call this method directly after their dialogs.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanStartProduction))]
    private async Task StartProduction()
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                if (SelectedProductionRunProduct is null)
                    return;

                if (SelectedProductionRunProduct.CanStart == false)
                    return;

                // Without a supply for this product, or without an active batch on that supply,
                // starting is refused before any service call.
                var selectedProductionRunSupply = ProductionRunModel.GetSupplyForProduct(SelectedProductionRunProduct);

                if (selectedProductionRunSupply is null)
                {
                    _messageDialogService.Show("Fornecimento não encontrado", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }

                if (selectedProductionRunSupply.ActiveProductionBatch is null)
                {
                    _messageDialogService.Show("Nenhum lote de produção ativo", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }

                if (await _productionReplenishmentService.HasNecessaryReplenishmentsAsync(ProductionRunModel,
                        SelectedProductionRunProduct.Id!.Value) == false)
                {
                    _messageDialogService.Show("Fornecimento insuficiente para iniciar produção", "Erro",
                        MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }

                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.StartProductAsync(ProductionRunModel.Id!.Value,
                        SelectedProductionRunProduct.Id!.Value);
                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);
            }
        }
        #region catch-block

        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao iniciar produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
        #endregion
    }

    /// <summary>
    /// Mirrors the first two guards of StartProduction. The supply, batch and replenishment checks
    /// run only when the command executes.
    /// </summary>
    private bool CanStartProduction()
    {
        if (SelectedProductionRunProduct is null)
            return false;

        if (SelectedProductionRunProduct.CanStart == false)
            return false;

        return true;
    }
    
    /// <summary>
    /// Pauses the selected product when its CanPause allows it, inside a suppression scope, then
    /// reloads the run.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPauseProduction))]
    private async Task PauseProduction()
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                if (SelectedProductionRunProduct is null)
                    return;

                if (SelectedProductionRunProduct.CanPause == false)
                    return;

                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.PauseProductAsync(ProductionRunModel.Id!.Value,
                        SelectedProductionRunProduct.Id!.Value);

                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);
            }
        }

        #region catch-block
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao pausar produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
        #endregion
    }

    private bool CanPauseProduction()
    {
        if (SelectedProductionRunProduct is null)
            return false;

        if (SelectedProductionRunProduct.CanPause == false)
            return false;

        return true;
    }

    /// <summary>
    /// Gathers context for the modal dialog: supply channels, the lanes used by other active
    /// products, and the product Ids of all active products, including the edited one. When
    /// editing, the edited product is left out of the lane list so its own lanes stay selectable.
    /// Example: with P1 on lanes 1 and 2 and P2 on lane 3, editing P2 passes lanes 1 and 2. Returns
    /// (null, false) on cancel or when a precondition is missing.
    /// </summary>
    private (ProductionRunProductModel? newProductionRunProductModel, bool start) ShowProductionProductDetailDialog(ProductionRunProductModel productionRunProductModel)
    {
        if (ProductionRunModel.EggGrader == null)
            return (null, false);

        var supplyChannels = ProductionRunModel.GetSupplyChannels();
        if (ProductionRunModel.ProductionRunSupplies.Count == 0 || supplyChannels.Count == 0)
        {
            _messageDialogService.Show("Configurar Fornecimento primeiro", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            return (null, false);
        }

        var previousProductIds = ProductionRunModel.ActiveProductionRunProducts!.Select(p => p.Product.Id!.Value).Distinct().ToList();

        var previousProductionRunProductModels = ProductionRunModel.ActiveProductionRunProducts!.ToList();
        if (productionRunProductModel.Id is not null)
        {
            previousProductionRunProductModels = previousProductionRunProductModels.Where(prp => prp.Id != productionRunProductModel.Id).ToList();
        }
        var previousLanes = previousProductionRunProductModels.SelectMany(prp => prp.Lanes).Distinct().ToList();
        
        var dlg = new ProductionProductDetailDialog(
            ProductionRunModel.EggGrader.GetEntity(),
            supplyChannels,
            previousLanes,
            previousProductIds,
            productionRunProductModel);

        var result = dlg.ShowDialog();
        if (result != true || dlg.Result is null)
            return (null, false);

        return (dlg.Result, dlg.Start);
    }

    /// <summary>
    /// Edits a clone of the selected product's entity, so cancelling leaves the live model
    /// untouched. After the update and reload, the product is reselected by its original Id and
    /// started if requested. The dialog is shown before the suppression scope opens.
    /// </summary>
    [RelayCommand]
    private async Task EditProduction()
    {
        try
        {
            if (ProductionRunModel.EggGrader == null)
                return;

            if (SelectedProductionRunProduct is null)
                return;

            var selectedProductionRunProduct = SelectedProductionRunProduct;

            var productionRunProductNew = selectedProductionRunProduct.GetEntity().GetClone();
            (ProductionRunProductModel? newProductionRunProductModel, bool start) = ShowProductionProductDetailDialog(new ProductionRunProductModel(productionRunProductNew, ProductionRunModel));

            if (newProductionRunProductModel is null)
                return;

            using (SuppressExternalRefresh())
            {
                await ExecuteExclusiveAsync(
                    async _ =>
                    {
                        await _productionRunService.UpdateProductAsync(ProductionRunModel.Id!.Value,
                            newProductionRunProductModel.GetEntity());

                        await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                    },
                    CancellationToken.None);

                if (start)
                {
                    _uiThreadHelper.RunOnUIThread(() => SelectedProductionRunProduct = ProductionRunModel.ProductionRunProducts.FirstOrDefault(p => p.Id == selectedProductionRunProduct.Id));
                    await StartProduction();
                }
            }

        }

        #region catch-block
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao atualizar produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
        #endregion

    }
    
    /// <summary>
    /// Repeats the three guards of CanStartAllProductions and returns silently when any of them
    /// fails. Otherwise one service call starts the products and the run reloads.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanStartAllProductions))]
    private async Task StartAllProductions()
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                if (ProductionRunModel.ActiveProductionRunProducts!.Count == 0)
                    return;

                if (ProductionRunModel.ActiveProductionRunProducts!.Any(x => x.CanStart == false))
                    return;

                if (ProductionRunModel.ActiveProductionRunProducts!.Any(x => x.HasReplenishments == false))
                    return;

                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.StartAllProductsAsync(ProductionRunModel.Id!.Value);
                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);
            }
        }
        #region catch-block

        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao iniciar todos os produtos");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
        #endregion
    }

    /// <summary>
    /// Enabled only when there is at least one active product and every active product can start
    /// and has HasReplenishments set. Example: three products where one has HasReplenishments false
    /// disable the command.
    /// </summary>
    private bool CanStartAllProductions()
    {
        if (ProductionRunModel.ActiveProductionRunProducts!.Count == 0)
            return false;

        if (ProductionRunModel.ActiveProductionRunProducts!.Any(x => x.CanStart == false))
            return false;

        if (ProductionRunModel.ActiveProductionRunProducts!.Any(x => x.HasReplenishments == false))
            return false;

        return true;
    }

    /// <summary>
    /// The flow is: pick the allowed infeed types, clear IsNext on active supplies, and preselect a
    /// production system. It then shows the supply dialog with Waiting defaults and decides whether
    /// the new supply queues behind the current batch. Finally it gives the supply the next
    /// SortOrder in its scope, saves it through the service and reloads the run.
    /// </summary>
    [RelayCommand]
    public async Task AddSupply()
    {
        try
        {
            if (ProductionRunModel.EggGrader is null)
                return;

            var infeedTypes = InfeedType.List();

            // Without an accumulator only Direct infeed is offered; with one, the full
            // InfeedType.List is offered.
            if (!ProductionRunModel.EggGrader.HasAccumulator)
                infeedTypes = infeedTypes.Where(x => x.Code == InfeedTypeCode.Direct).ToList();

            var infeedTypesModels = infeedTypes.Select(x => new InfeedTypeModel(x)).ToList();

            // This runs before the dialog, so IsNext is cleared on active supplies even when the
            // dialog is then cancelled.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                // Desmarcar todas as selecções de IsNext
                foreach (var s in ProductionRunModel.ProductionRunSupplies)
                {
                    if (s.ProductionRunSupplyStatus.Code == ProductionRunSupplyStatus.Active)
                        s.IsNext = false;
                }
            });

            // With one concurrent batch, the preselected system is that of the first next supply,
            // or else of the first current supply. With more than one, it is the selected supply's
            // system. When nothing is selected, the run's system is used only if exactly one
            // exists.
            EggProductionSystem? eggProductionSystem = null;
            if (ProductionRunModel.MaxConcurrentBatches == 1)
            {
                eggProductionSystem = ProductionRunModel.GetNextProductionRunSupplies().FirstOrDefault()
                    ?.EggProductionSystem;
                if (eggProductionSystem is null)
                {
                    eggProductionSystem = ProductionRunModel.GetCurrentProductionRunSupplies().FirstOrDefault()
                        ?.EggProductionSystem;
                }
            }
            else
            {
                if (SelectedProductionRunSupply is null)
                {
                    var allEggProductionSystems = ProductionRunModel.GetAllEggProductionSystems();
                    if (allEggProductionSystems.Count == 1)
                        eggProductionSystem = allEggProductionSystems.First();
                }
                else
                {
                    ProductionRunModel.GetActiveProductionBatchesForTracks(SelectedProductionRunSupply.Tracks);
                    eggProductionSystem = SelectedProductionRunSupply.EggProductionSystem;
                }
            }

            // The new supply's defaults are the first allowed infeed type, today's lay date and
            // the Waiting status.
            var dlg = new ProductionSupplyDetailDialog(
                new ProductionRunSupplyModel(
                    new ProductionRunSupply
                    {
                        InfeedTypeCode = infeedTypes.FirstOrDefault()?.Code,
                        LayDate = DateTime.Today,
                        ProductionRunSupplyStatus =
                            _productionRunSupplyStatuses.First(s => s.Code == ProductionRunSupplyStatus.Waiting)
                    }, ProductionRunModel),
                ProductionRunModel.EggGrader.GetEntity(),
                eggProductionSystem);

            var result = dlg.ShowDialog();

            if (result != true || dlg.Result is null)
                return;

            var newProductionRunSupplyModel = dlg.Result;

            // The chosen tracks map to lane groups that define the supply's scope. An empty result
            // aborts with an exception.
            var laneGroups = ProductionRunModel.GetLaneGroupsForTracks(newProductionRunSupplyModel.Tracks);
            if (laneGroups.Count == 0)
                throw new Exception("Erro interno - zonas inválidas");

            // If a current batch in scope has a different producer, the new supply is queued as
            // next. If a next production system is already set for that scope and the new supply's
            // system differs from it, the supply is refused. The same producer, or no current
            // batch, leaves IsNext false. More than one grouping or more than one next system
            // throws.
            var isNext = false;
            var batchGroupings = ProductionRunModel.GetCurrentBatchGroupingsForScope(laneGroups);
            if (batchGroupings.Count > 0)
            {
                if (batchGroupings.Count > 1)
                    throw new Exception("no implemented yet");

                var batchGrouping = batchGroupings.First();

                if (newProductionRunSupplyModel.EggProducerCode != batchGrouping.EggProducerCode)
                {
                    var eggProductionSystems = ProductionRunModel.GetNextEggProductionSystemsForScope(laneGroups);
                    if (eggProductionSystems.Count > 0)
                    {
                        if (eggProductionSystems.Count > 1)
                            throw new Exception("no implemented yet");

                        var nextEggProductionSystem = eggProductionSystems.First();

                        if (newProductionRunSupplyModel.EggProductionSystem.Id != nextEggProductionSystem.Id)
                        {
                            _messageDialogService.Show("Não permitido", "Erro", MessageDialogButton.OK,
                                MessageDialogIcon.Error);
                            return;
                        }
                    }

                    isNext = true;
                }
            }

            newProductionRunSupplyModel.IsNext = isNext;

            // SortOrder is one more than the highest among in-scope supplies with the same IsNext,
            // or 1 when there are none. Example: in-scope orders 0, 1 and 3 give 4.
            var sortOrder = ProductionRunModel
                .SuppliesInScope(laneGroups)
                .Where(prs => prs.IsNext == isNext)
                .Select(prs => prs.SortOrder)
                .DefaultIfEmpty(0)
                .Max();

            newProductionRunSupplyModel.SortOrder = sortOrder + 1;

            await ExecuteExclusiveAsync(async _ =>
            {
                await _productionRunService.AddSupplyAsync(ProductionRunModel.Id!.Value,
                    newProductionRunSupplyModel.GetEntity());
                await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
            }, CancellationToken.None);
        }

        #region catch-block
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao adicionar fornecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
        #endregion
    }
    
    /// <summary>
    /// CanRemoveSupply allows only a Waiting supply. The service removes it and the run reloads.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveSupply))]
    private async Task RemoveSupply()
    {
        if (SelectedProductionRunSupply is null)
            return;

        using (SuppressExternalRefresh())
        {
            try
            {
                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.RemoveSupplyAsync(ProductionRunModel.Id!.Value,
                        SelectedProductionRunSupply.Id!.Value);

                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);
            }

            #region catch-block
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao remover fornecimento");
                _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
            }
            #endregion
        }
    }

    private bool CanRemoveSupply()
    {
        if (SelectedProductionRunSupply is null)
            return false;

        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != ProductionRunSupplyStatus.Waiting)
            return false;

        return true;
    }
    
    /// <summary>
    /// Renumbers the supplies that share the selected supply's IsNext. Active supplies get 0 and
    /// the rest get 0, 1, 2 and so on in their current order. When the walk reaches the selected
    /// supply, it swaps numbers with the one before it. Example: W1, W2, W3 with orders 5, 7, 9 and
    /// W3 selected become W1 0, W3 1, W2 2. The view is refreshed because sort keys changed in
    /// place, then the whole run is saved.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanMoveUpSupply))]
    private async Task MoveUpSupply()
    {
        if (SelectedProductionRunSupply is null)
            return;

        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != ProductionRunSupplyStatus.Waiting)
            return;

        var productionRunSupplies = ProductionRunModel.ProductionRunSupplies
            .Where(prs => prs.IsNext == SelectedProductionRunSupply.IsNext)
            .OrderBy(prs => prs.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Active ? 0 : 1)
            .ThenBy(prs => prs.SortOrder);

        var i = 0;
        ProductionRunSupplyModel? previous = null;
        foreach (var supply in productionRunSupplies)
        {
            if (supply.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Active)
                supply.SortOrder = 0;
            else
            {
                if (supply == SelectedProductionRunSupply && previous != null)
                {
                    supply.SortOrder = previous.SortOrder;
                    previous.SortOrder = i;
                }
                else
                    supply.SortOrder = i;
                ++i;
                previous = supply;
            }
        }

        ProductionRunSuppliesView?.Refresh();

        await SaveAsync();
    }

    /// <summary>
    /// The selected supply passes both filters itself, so the set is never empty and Min has a
    /// value. The command is disabled when no waiting supply in the group has a lower SortOrder.
    /// </summary>
    private bool CanMoveUpSupply()
    {
        if (SelectedProductionRunSupply is null)
            return false;

        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != ProductionRunSupplyStatus.Waiting)
            return false;

        // ... mas não é o primeiro da lista
        var minSortOrder = ProductionRunModel.ProductionRunSupplies
            .Where(s => s.IsNext == SelectedProductionRunSupply.IsNext)
            .Where(s => s.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Waiting)
            .Min(s => s.SortOrder);
        
        if (minSortOrder >= SelectedProductionRunSupply.SortOrder)
            return false;

        return true;
    }

    /// <summary>
    /// Mirror of MoveUpSupply: the supply after the selected one takes the selected supply's new
    /// number, and the selected one takes the following number. Example: W1, W2, W3 with W1
    /// selected become W2 0, W1 1, W3 2.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanMoveDownSupply))]
    private async Task MoveDownSupply()
    {
        if (SelectedProductionRunSupply is null)
            return;

        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != ProductionRunSupplyStatus.Waiting)
            return;

        var productionRunSupplies = ProductionRunModel.ProductionRunSupplies
            .Where(prs => prs.IsNext == SelectedProductionRunSupply.IsNext)
            .OrderBy(prs => prs.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Active ? 0 : 1)
            .ThenBy(prs => prs.SortOrder);

        var i = 0;
        ProductionRunSupplyModel? previous = null;
        foreach (var supply in productionRunSupplies)
        {
            if (supply.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Active)
                supply.SortOrder = 0;
            else
            {
                if (previous != null && previous == SelectedProductionRunSupply)
                {
                    supply.SortOrder = previous.SortOrder;
                    previous.SortOrder = i;
                }
                else
                    supply.SortOrder = i;
                ++i;
                previous = supply;
            }
        }

        ProductionRunSuppliesView?.Refresh();

        await SaveAsync();
    }

    /// <summary>
    /// As in CanMoveUpSupply, the set includes the selected supply. The command is disabled when no
    /// waiting supply in the group has a higher SortOrder.
    /// </summary>
    private bool CanMoveDownSupply()
    {
        if (SelectedProductionRunSupply is null)
            return false;

        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != ProductionRunSupplyStatus.Waiting)
            return false;

        // ... mas não é o último da lista
        var maxSortOrder = ProductionRunModel.ProductionRunSupplies
            .Where(s => s.IsNext == SelectedProductionRunSupply.IsNext)
            .Where(s => s.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Waiting)
            .Max(s => s.SortOrder);
        
        if (maxSortOrder <= SelectedProductionRunSupply.SortOrder)
            return false;

        return true;
    }
    
    /// <summary>
    /// Picks the supply to activate and checks replenishments for Direct infeed. When the current
    /// batch must end for this supply, it asks for confirmation. It then activates the supply
    /// through the service and reloads the run. The inner ExecuteExclusiveAsync runs nested on the
    /// outer one's flow, so it does not wait on the gate already held.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanActivateSupply))]
    private async Task ActivateSupply()
    {
        if (ProductionRunModel.MaxConcurrentBatches > 1)
        {
            if (SelectedProductionRunSupply is null)
                return;
        }

        using (SuppressExternalRefresh())
        {
            try
            {
                await ExecuteExclusiveAsync(async (ct) =>
                {
                    List<LaneGroup>? laneGroups = null;
                    ProductionRunSupplyModel? supplyToActivate = null;
                    // With one concurrent batch, the run's first waiting supply is activated
                    // whatever is selected. With more, the scope comes from the selection or from
                    // the first waiting supply. The selected supply is used only if it is Waiting;
                    // otherwise the first waiting supply in that scope is used.
                    if (ProductionRunModel.MaxConcurrentBatches == 1)
                    {
                        supplyToActivate = ProductionRunModel.GetFirstWaitingSupply();
                    }
                    else
                    {
                        var scopeSupply = SelectedProductionRunSupply ?? ProductionRunModel.GetFirstWaitingSupply();
                        if (scopeSupply is null)
                        {
                            _messageDialogService.ShowError("Nenhum fornecimento disponível para ativar.");
                            return;
                        }

                        laneGroups = ProductionRunModel.GetLaneGroupsForTracks(scopeSupply.Tracks);
                        if (laneGroups.Count == 0)
                            throw new Exception("Erro interno - scope inválido.");

                        supplyToActivate = SelectedProductionRunSupply?.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Waiting
                            ? SelectedProductionRunSupply
                            : ProductionRunModel.GetFirstWaitingSupplyForScope(laneGroups);
                    }

                    if (supplyToActivate is null)
                        throw new Exception("Nenhum fornecimento disponível para ativar");

                    // Validate replenishments only for rawegg supplies
                    if (supplyToActivate.InfeedType.Code == InfeedTypeCode.Direct)
                    {
                        // Only requirements linked to this supply count, and a required one with
                        // stock at or below zero blocks activation. Using distinct parents avoids
                        // counting a requirement once per line.
                        if (Replenishments
                            .Select(x => x.Parent)
                            .Distinct()
                            .Where(x => x.ProductionRunSupplyIds.Contains(supplyToActivate.Id!.Value))
                            .Where(x => x.IsRequired)
                            .Where(x => x.Stock <= 0)
                            .Any())
                        {
                            throw new Exception("Fornecimento insuficiente para iniciar fornecimento");
                        }
                    }

                    // In single-batch mode laneGroups stays null, but only the first branch runs
                    // there. The null-forgiving operator is evaluated only with more than one
                    // concurrent batch.
                    var currentProductionBatch = ProductionRunModel.MaxConcurrentBatches == 1
                        ? ProductionRunModel.ActiveProductionBatches.FirstOrDefault()
                        : ProductionRunModel.GetCurrentBatchForScope(laneGroups!);

                    // The batch is flagged as awaiting confirmation before the modal dialog opens.
                    // A false result clears the flag and returns without activating; any other
                    // result proceeds.
                    if (currentProductionBatch is not null && currentProductionBatch.MustStartNewBatchFor(supplyToActivate))
                    {
                        // Tem que confirmar novo lote (mesmo quando o lote atual não é drafted)

                        await _productionRunService.SetBatchAwaitingConfirmationAsync(ProductionRunModel.Id!.Value,
                            currentProductionBatch.Id!.Value, true);

                        var awaitDlg =
                            new ProductionBatchWaitingForConfirmationDialog(ProductionRunModel.Id!.Value,
                                currentProductionBatch.Id!.Value);
                        var result = awaitDlg.ShowDialog();
                        if (result == false)
                        {
                            await _productionRunService.SetBatchAwaitingConfirmationAsync(ProductionRunModel.Id!.Value,
                                currentProductionBatch.Id!.Value, false);
                            return;
                        }
                    }

                    await ExecuteExclusiveAsync(async _ =>
                    {
                        await _productionRunService.ActivateSupplyAsync(ProductionRunModel.Id!.Value,
                            supplyToActivate.Id!.Value);
                        await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                    }, CancellationToken.None);
                }, CancellationToken.None);
            }

            #region catch-block

            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao ativar fornecimento");
                _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
            }
            #endregion
        }
    }

    private bool CanActivateSupply()
    {
        if (ProductionRunModel.MaxConcurrentBatches > 1)
        {
            if (SelectedProductionRunSupply is null)
                return false;

            var selectedLaneGroups = ProductionRunModel.GetLaneGroupsForTracks(SelectedProductionRunSupply.Tracks);
            if (selectedLaneGroups.Count == 0)
                return false;

            var selectedSupplyScope = ProductionRunModel.GetFirstWaitingSupplyForScope(selectedLaneGroups);
            if (selectedSupplyScope is null)
                return false;
        }
        else
        {
            var supply = ProductionRunModel.GetFirstWaitingSupply();
            if (supply is null)
                return false;
        }

        return true;
    }
    
    /// <summary>
    /// Receives the batch as the command parameter. A batch with output on any supply batch or
    /// product batch needs operator confirmation first. A batch without output is finished
    /// directly.
    /// </summary>
    [RelayCommand]
    private async Task FinishBatch(ProductionBatchModel productionBatch)
    {
        using (SuppressExternalRefresh())
        {
            try
            {
                await ExecuteExclusiveAsync(async (ct) =>
                {
                    if (productionBatch.HasAnyProductionRunSupplyBatchWithOutput || productionBatch.HasAnyProductionRunProductBatchWithOutput)
                    {
                        if(await WaitForBatchConfirmationAsync(productionBatch) == false)
                            return;
                    }
                    
                    await _productionRunService.FinishBatchAsync(ProductionRunModel.Id!.Value, productionBatch.Id!.Value);

                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);
            }

            #region catch-block
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao remover fornecimento");
                _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
            }
            #endregion
        }
    }

    /// <summary>
    /// Sets the awaiting-confirmation flag, shows the modal dialog, and clears the flag only when
    /// the dialog returns false. It returns false only in that case, so a confirmed batch keeps the
    /// flag while FinishBatch finishes it.
    /// </summary>
    private async Task<bool> WaitForBatchConfirmationAsync(
        ProductionBatchModel productionBatch)
    {
        await _productionRunService.SetBatchAwaitingConfirmationAsync(ProductionRunModel.Id!.Value, productionBatch.Id!.Value, true);
                        
        var awaitDlg = new ProductionBatchWaitingForConfirmationDialog(ProductionRunModel.Id!.Value, productionBatch.Id!.Value);
        var result = awaitDlg.ShowDialog();
        if (result == false)
        {
            await _productionRunService.SetBatchAwaitingConfirmationAsync(ProductionRunModel.Id!.Value, productionBatch.Id!.Value, false);
            return false;
        }

        return true;
    }

    /// <summary>
    /// A scanned code that matches the handling unit of a loaded line starts a return of that
    /// stock. Any other code is looked up as a new handling unit to load.
    /// </summary>
    protected async Task ProcessBarcodeReplenishments(string barcodeText)
    {
        var stockLevel = Replenishments.Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier != null).Select(l => l.StockLevel!).FirstOrDefault(sl => sl.HandlingUnit.HandlingUnitIdentifier == barcodeText);
        if (stockLevel is not null)
        {
            await ReturnReplenishmentCore(stockLevel);
        }
        else
        {
            await TryLoadLocalProduct(barcodeText);
        }
    }

    /// <summary>
    /// Finds where the stock came from through its movement history for this handling unit, lot and
    /// product. The list's last entry must be at the stock's current location. The origin is the
    /// latest Out movement from another location. Example: In at a warehouse, then Out at the
    /// warehouse, then In at the production location gives the warehouse as the destination. The
    /// full quantity is returned and the run reloads.
    /// </summary>
    protected async Task ReturnReplenishmentCore(StockLevel stockLevel)
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                var stockHistoryFilter = new InventoryFilter
                {
                    HandlingUnitId = stockLevel.HandlingUnit.Id, LotId = stockLevel.Lot?.Id, ProductIds = new List<Guid>(1) { stockLevel.Product.Id!.Value }
                };

                var stockHistory = await _inventoryService.GetStockHistoryAsync(stockHistoryFilter);
                // A single movement cannot show both an arrival here and a departure from
                // somewhere else.
                if (stockHistory.Count <= 1)
                {
                    _messageDialogService.Show("Erro interno - não é possível determinar o local de origem",
                        "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }

                var last = stockHistory.Last();
                if (last.LocationId != stockLevel.Location.Id)
                {
                    _messageDialogService.Show("Erro interno - descrepancia de local de stock", "Erro Interno",
                        MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }

                var originMovement = stockHistory.LastOrDefault(m =>
                    (m.LocationId != stockLevel.Location.Id) && (m.Direction == StockMovementDirection.Out));
                if (originMovement is null)
                {
                    _messageDialogService.Show("Erro interno - não é possível determinar o local de origem",
                        "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return;
                }

                var destinationLocation = originMovement.Location;
                var dlg = new ProductionReturnReplenishmentDialog(stockLevel, destinationLocation, stockLevel.Quantity);

                // Proceeds only when the dialog closes with a value and a Result. The service call
                // below uses stockLevel.Quantity.
                if (dlg.ShowDialog() is null || dlg.Result is null)
                    return;

                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.ReturnReplenishmentAsync(ProductionRunModel.Id!.Value,
                        StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity,
                        destinationLocation.Id!.Value);
                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);

                _toastManager.Show("Movimento de saida realizado com sucesso.", "Successo", "WindowArea");
            }
        }

        #region catch-block
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao devolver abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }

        #endregion
    }

    /// <summary>
    /// Loads a scanned handling unit as a replenishment. The unit is found by its label code, must
    /// hold exactly one stock level with Available above zero, and that stock's full quantity is
    /// added to the run. Returns false when the unit is unknown, when it has no or several
    /// available stock levels, or when an error was reported. Example: a unit holding two available
    /// lots is refused with a toast.
    /// </summary>
    protected async Task<bool> TryLoadLocalProduct(string barcodeText)
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);
                if (handlingUnit == null)
                    return false;

                var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
                {
                    HandlingUnitId = handlingUnit.Id
                }, true, true);

                var stockLevelsFiltered = stockLevels.Where(sl => sl.Available > 0).ToList();
                if (stockLevelsFiltered.Count == 0)
                {
                    _toastManager.ShowError($"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}",
                        "Erro", "WindowArea");
                    return false;
                }
                else if (stockLevelsFiltered.Count > 1)
                {
                    _toastManager.ShowError(
                        $"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}", "Erro",
                        "WindowArea");
                    return false;
                }

                var stockLevel = stockLevelsFiltered.First();

                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value,
                        StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);
                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);

                _toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo", "WindowArea");

                return true;
            }
        }

        #region catch-block
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao dar entrada de abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
            return false;
        }

        #endregion
    }
    
    /// <summary>
    /// On a required line, a double-click adds stock when the line has none and returns the loaded
    /// stock otherwise. On optional lines it does nothing.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task ReplenishmentsGridDoubleClick()
    {
        if (SelectedReplenishment == null)
            return;

        if (SelectedReplenishment.Parent.IsRequired == false)
            return;

        if (SelectedReplenishment.StockLevel == null)
        {
            await AddReplenishment();
        }
        else
        {
            await ReturnReplenishment();
        }
    }

    /// <summary>
    /// The search filter covers this product, outside the run's origin location, within the origin
    /// location's parent building, and only stock on handling units. For raw egg it also sets
    /// MinLayingDate and EggProducerCode from the current batch grouping with the same production
    /// system code. The chosen stock is added in full and the run reloads.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task AddReplenishment()
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                if (SelectedReplenishment == null)
                    return;

                if (SelectedReplenishment.Parent.IsRequired == false)
                    return;

                var filter = new InventoryFilter
                {
                    ProductIds = [SelectedReplenishment.Parent.Product.Id!.Value],
                    ExcludedLocationIds = [ProductionRunModel.OriginLocationId!.Value],
                    BuildingId = ProductionRunModel.OriginLocation.ParentId,
                    HasHandlingUnit = true // producão só faz replenishment com handling units
                };

                if (SelectedReplenishment.Parent.Product.ProductType.Code == ProductType.RawEgg)
                {
                    // As produções só fazem replenishments de cascão do dia de emba seleccionado ou, na falta destes,
                    // usam cascão do dia anterior mais antigo e misturam ovos nas caixas

                    var batchGroupings = ProductionRunModel.GetCurrentProductionBatchGroupings()
                        .Where(pbg =>
                            pbg.EggProductionSystemCode ==
                            SelectedReplenishment.Parent.Product.EggProductionSystem.Code)
                        .ToList();
                    // No grouping for this production system, or more than one, throws, and the
                    // catch below reports it.
                    if (batchGroupings.Count == 0)
                        throw new Exception("Não existem fornecimentos deste Modo de Produção");

                    if (batchGroupings.Count > 1)
                        throw new Exception("Ainda não implementado");

                    var batchGrouping = batchGroupings.First();
                    filter.MinLayingDate = batchGrouping.LayDate;
                    filter.EggProducerCode = batchGrouping.EggProducerCode;
                }

                var stockLevelSearchDlg = new StockLevelSearchDialog(filter);

                var result = stockLevelSearchDlg.ShowDialog();

                if (result is null || stockLevelSearchDlg.Result is null)
                    return;

                var stockLevel = stockLevelSearchDlg.Result;

                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);
                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);

                _toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo", "WindowArea");
            }
        }
        #region catch-block
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao dar entrada de abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }

        #endregion
    }

    /// <summary>
    /// Only required lines can receive a replenishment.
    /// </summary>
    private bool CanAddReplenishment()
    {
        if (SelectedReplenishment == null)
            return false;

        if (SelectedReplenishment.Parent.IsRequired == false)
            return false;

        return true;
    }

    /// <summary>
    /// Hands the selected line's stock to ReturnReplenishmentCore. Lines without stock,
    /// placeholders included, have nothing to return.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReturnReplenishment))]
    private async Task ReturnReplenishment()
    {
        if (SelectedReplenishment == null)
            return;

        var stockLevel = SelectedReplenishment.StockLevel;
        if(stockLevel is null)
            return;

        await ReturnReplenishmentCore(stockLevel);
    }
    
    private bool CanReturnReplenishment()
    {
        if (SelectedReplenishment == null)
            return false;

        if (SelectedReplenishment.StockLevel == null)
            return false;

        return true;
    }
    
    /// <summary>
    /// One service call returns the run's replenishments, then the run reloads and a toast
    /// confirms.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReturnAllReplenishments))]
    private async Task ReturnAllReplenishments()
    {
        try
        {
            using (SuppressExternalRefresh())
            {
                await ExecuteExclusiveAsync(async _ =>
                {
                    await _productionRunService.ReturnAllReplenishmentsAsync(ProductionRunModel.Id!.Value);
                    await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
                }, CancellationToken.None);

                _toastManager.Show("Operação realizada com sucesso.", "Successo", "WindowArea");
            }
        }
        #region catch-block
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao retornar todos os abastecimentos");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }

        #endregion
    }

    private bool CanReturnAllReplenishments()
    {
        return true;
    }
    
    /// <summary>
    /// Loads scanned stock into the selected consumable slot. The product needs an operational
    /// unit, and the scanned handling unit must hold exactly one available stock level of that
    /// product. The message depends on whether the slot was loaded before. Nothing here catches
    /// exceptions, so they propagate to the caller of HandleTextInputAsync.
    /// </summary>
    protected async Task ProcessBarcodeConsumables(string barcodeText)
    {
        if (ProductionRunModel?.EggGrader?.Id == null)
            return;
        var consumable = SelectedConsumable;
        if (consumable == null)
            return;
        var productOperationalUOM = consumable.Product.OperationalUOMId;
        if (productOperationalUOM == null)
        {
            _messageDialogService.ShowError("Unidade operacional não definida");
            return;
        }

        var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);
        if (handlingUnit == null)
            return;

        var stockLevels = await _inventoryService.GetStockLevelsAsync(
            new InventoryFilter
            {
                ProductIds = [consumable.Product.Id!.Value],
                HandlingUnitId = handlingUnit.Id!.Value
            }, true, true);

        var stockLevelsFiltered = stockLevels.Where(sl => sl.Available > 0).ToList();
        if (stockLevelsFiltered.Count == 0)
        {
            _toastManager.ShowError($"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}", "Erro", "WindowArea");
            return;
        }
        else if (stockLevelsFiltered.Count > 1)
        {
            _toastManager.ShowError($"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}", "Erro", "WindowArea");
            return;
        }

        var stockLevel = stockLevelsFiltered.First();

        // Read before the load because RefreshConsumables replaces the models afterwards.
        var loadedConsumable = consumable.IsLoaded;
        var message = loadedConsumable ? "Consumível trocado." : "Consumível instalado.";

        await ExecuteExclusiveAsync(async _ =>
        {
            await _eggGraderService.LoadConsumableAsync(
                ProductionRunModel.EggGrader.Id!.Value,
                consumable.EggGraderEquipment.Id!.Value,
                StockLevelReference.FromStockLevel(stockLevel));
        }, CancellationToken.None);

        await RefreshConsumables();
        _messageDialogService.Show(message, "Sucesso", MessageDialogButton.OK, MessageDialogIcon.Information);
    }
    
    /// <summary>
    /// Rebuilds the consumable grid from the grader's virtual locations. It keeps stock with
    /// Available above zero and, for each product and track, the stock level with the most
    /// available. Each equipment consumable is matched to the location of its track, and the
    /// quantity shown is that of the latest incoming movement. Example: product X on track 1 with
    /// levels of 3 and 7 available keeps the 7.
    /// </summary>
    private async Task RefreshConsumables()
    {
        if (ProductionRunModel?.EggGrader is null)
            return;

        var locations = await _locationService.GetVirtualForEggGraderAsync(ProductionRunModel.EggGrader.Id!.Value);
        var stockLevels = (await _inventoryService.GetStockLevelsAsync(
            new InventoryFilter
            {
                LocationIds = locations.Select(x => x.Id!.Value).ToList(),
                IncludeVirtual = true,
            }, true, false)).ToList();

        stockLevels = stockLevels.Where(x => x.Available > 0).GroupBy(x => x.Product.Id)
            .SelectMany(pg => pg.GroupBy(x => x.Location.EggGraderTrackNum)
                .Select(tg => tg.MaxBy(x => x.Available))).ToList();
        
        var consumableModels = new List<ConsumableModel>();
        var eggGraderEquipmentConsumables = (ProductionRunModel?.EggGrader?.EggGraderEquipments ?? new ObservableCollection<EggGraderEquipmentModel>())
            .SelectMany(e =>
                e.EggGraderEquipmentConsumables ?? new ObservableCollection<EggGraderEquipmentConsumableModel>(), (equipment, consumable) => (equipment, consumable));
        foreach (var (equipment, consumable) in eggGraderEquipmentConsumables)
        {
            // First throws InvalidOperationException when no virtual location has the equipment's
            // track number.
            var location = locations.First(l => l.EggGraderTrackNum == equipment.EggGraderTrack);
            var stockLevel = stockLevels.FirstOrDefault(x =>
                x.Product.Id == consumable.Product.Id && x.Location.Id == location.Id);

            // Stays 0 when the slot has no stock or no incoming movement.
            var quantity = 0m;
            if (stockLevel != null)
            {
                var stockHistoryFilter = new InventoryFilter
                {
                    ProductIds = [stockLevel.Product.Id!.Value],
                    LocationIds = [stockLevel.Location.Id!.Value], HandlingUnitId = stockLevel.HandlingUnit?.Id,
                    LotId = stockLevel.Lot?.Id,
                    IncludeVirtual = true,
                };
                var stockHistory = (await _inventoryService.GetStockHistoryAsync(stockHistoryFilter))
                    .Where(x => x.Direction == StockMovementDirection.In).OrderByDescending(x => x.Date);
                // "Quantidade: quantidade da última operação na zona para esse produto"
                var lastMovement = stockHistory.FirstOrDefault();

                if (lastMovement != null)
                    quantity = lastMovement.Quantity;
            }

            var model = new ConsumableModel
            {
                EggGraderEquipment = equipment.GetEntity(),
                Product = consumable.Product,
                Zone = equipment.EggGraderTrack,
                Location = location,
                StockLevel = stockLevel,
                Quantity = quantity
            };
            consumableModels.Add(model);
        }

        // Cleared and refilled on the UI thread, so ConsumablesView keeps its source and grouping.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Consumables.Clear();
            foreach (var consumableModel in consumableModels)
            {
                Consumables.Add(consumableModel);
            }

            ConsumablesView!.Refresh();
        });
    }

    /// <summary>
    /// Lets the operator pick stock of the consumable's product within the origin location's parent
    /// building. Returns null when the product lacks an operational unit or the dialog is
    /// cancelled.
    /// </summary>
    private StockLevel? SearchForConsumableStockLevel(ConsumableModel consumable)
    {
        var productOperationalUOMId = consumable.Product.OperationalUOMId;
        if (productOperationalUOMId == null)
        {
            _messageDialogService.ShowError("Unidade operacional não definida");
            return null;
        }

        var stockDlg = new StockLevelSearchDialog(new InventoryFilter
        {
            ProductIds = [consumable.Product.Id!.Value],
            BuildingId = ProductionRunModel.OriginLocation.ParentId,
        });
        var result = stockDlg.ShowDialog();
        if (result is null || stockDlg.Result is null)
            return null;

        return stockDlg.Result;
    }

    /// <summary>
    /// A loaded slot is swapped and an empty one loaded. Both paths call the same service method
    /// and differ only in the message shown.
    /// </summary>
    [RelayCommand]
    private async Task ConsumablesGridDoubleClick()
    {
        if (ProductionRunModel?.EggGrader?.Id == null)
            return;
        if (SelectedConsumable == null)
            return;

        if (SelectedConsumable.IsLoaded)
            await SwapConsumable();
        else
            await LoadConsumable();
    }

    [RelayCommand(CanExecute = nameof(CanLoadConsumable))]
    private async Task LoadConsumable()
    {
        if (ProductionRunModel?.EggGrader?.Id == null)
            return;
        var consumable = SelectedConsumable;
        if (consumable == null)
            return;

        var stockLevel = SearchForConsumableStockLevel(consumable);
        if (stockLevel == null)
            return;

        await ExecuteExclusiveAsync(async _ =>
        {
            await _eggGraderService.LoadConsumableAsync(
                ProductionRunModel.EggGrader.Id!.Value,
                consumable.EggGraderEquipment.Id!.Value,
                StockLevelReference.FromStockLevel(stockLevel));

        }, CancellationToken.None);


        await RefreshConsumables();
        _messageDialogService.Show("Consumível instalado.", "Sucesso", MessageDialogButton.OK, MessageDialogIcon.Information);
    }
    
    private bool CanLoadConsumable()
    {
        if (SelectedConsumable == null)
            return false;

        return true;
    }
    
    [RelayCommand(CanExecute = nameof(CanSwapConsumable))]
    private async Task SwapConsumable()
    {
        if (ProductionRunModel?.EggGrader?.Id == null)
            return;
        var consumable = SelectedConsumable;
        if (consumable == null)
            return;

        var stockLevel = SearchForConsumableStockLevel(consumable);
        if (stockLevel == null)
            return;
        
        await ExecuteExclusiveAsync(async _ =>
        {
            await _eggGraderService.LoadConsumableAsync(
                ProductionRunModel.EggGrader.Id!.Value,
                consumable.EggGraderEquipment.Id!.Value,
                StockLevelReference.FromStockLevel(stockLevel));
        }, CancellationToken.None);

        await RefreshConsumables();
        _messageDialogService.Show("Consumível trocado.", "Sucesso", MessageDialogButton.OK, MessageDialogIcon.Information);
    }
    
    private bool CanSwapConsumable()
    {
        if (SelectedConsumable == null)
            return false;

        return true;
    }

    /// <summary>
    /// Requires at least one product, at least one supply, and no required requirement whose stock
    /// is 0. ProductionRunModel_PropertyChanged updates IsRunning when the model raises the status
    /// change, and then the whole run is saved.
    /// </summary>
    [RelayCommand]
    private async Task Start()
    {
        if (ProductionRunModel.ProductionRunProducts.Count == 0)
        {
            _messageDialogService.Show("Sem produções", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }

        if (ProductionRunModel.ProductionRunSupplies.Count == 0)
        {
            _messageDialogService.Show("Sem fornecimentos", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }

        if (Replenishments.Select(rl => rl.Parent).Distinct().Where(r => r.IsRequired).All(r => r.Stock != 0) == false)
        {
            _messageDialogService.Show("Abastecimentos em falta", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }

        ProductionRunModel.ProductionRunStatus = _productionRunStatuses.First(prs => prs.Code == ProductionRunStatus.InProgress);

        await SaveAsync();
    }

    /// <summary>
    /// Sets the Stopped status and saves, without any validation.
    /// </summary>
    [RelayCommand]
    private async Task Stop()
    {
        ProductionRunModel.ProductionRunStatus = _productionRunStatuses.First(prs => prs.Code == ProductionRunStatus.Stopped);

        await SaveAsync();
    }

    /// <summary>
    /// Saves a clone of the entity, so the caller's object is not passed to the service, and
    /// returns the saved Id. If the service returns null, .Value throws InvalidOperationException.
    /// </summary>
    private async Task<Guid> SaveEntityAsync(ProductionRun productionRun)
    {
        Guid? savedId = null;
        using (SuppressExternalRefresh())
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                savedId = await _productionRunService.SaveAsync(productionRun.GetClone());
            }, CancellationToken.None);

            return savedId!.Value;
        }
    }

    /// <summary>
    /// Saves a clone of the model's entity inside a suppression scope and copies the returned Id
    /// onto that entity on the UI thread. With refresh true the run reloads afterwards. The callers
    /// in this class use the default false, so these saves do not reload the run themselves.
    /// </summary>
    private async Task SaveAsync(bool refresh = false)
    {
        using (SuppressExternalRefresh())
        {
            var productionRun = ProductionRunModel.GetEntity();
            Guid? savedId = null;

            await ExecuteExclusiveAsync(async _ =>
            {
                savedId = await _productionRunService.SaveAsync(productionRun.GetClone());
            }, CancellationToken.None);

            _uiThreadHelper.RunOnUIThread(() =>
            {
                productionRun.Id = savedId;
            });

            if (refresh && savedId is not null)
            {
                await RefreshProductionRunAsync();
            }
        }
    }
    
    /// <summary>
    /// Disposes the four handler registrations made in the constructor before the base class
    /// disposes.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _disposables.Dispose();
        }
        base.Dispose(disposing);
    }
}
