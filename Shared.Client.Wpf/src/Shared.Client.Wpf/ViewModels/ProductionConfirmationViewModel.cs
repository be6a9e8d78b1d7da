/*
 * Drives a terminal screen where an operator confirms the boxes of finished product that the
 * terminal's egg grader produces during its unfinished production run. RefreshTerminalAsync must
 * run first. It caches the terminal and its egg grader, and RefreshItemsAsync does nothing until
 * that grader is known. RefreshItemsAsync then loads the run and flattens its active batches into
 * rows in Items, which ItemsView groups and sorts for display. The selected row drives every
 * command: each CanExecute method inspects SelectedItem, and each command re-checks its conditions
 * before calling the production run service to report, confirm or preprint boxes. All label
 * printing shares one path that takes printer settings from the cached terminal, asks for them in
 * a dialog when they are not valid, and saves the answer back to the terminal.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Dtos;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class ProductionConfirmationViewModel
        : ViewModelBase
    {
        private readonly IDocumentService _documentService;
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly Client.Services.DocumentPrintingService _documentPrintingService;
        private readonly IEggGraderService _eggGraderService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IInventoryService _inventoryService;
        private readonly ILogger<ProductionConfirmationViewModel> _logger;
        private readonly ILotService _lotService;
        private readonly ILocationService _locationService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductionBatchService _productionBatchService;
        private readonly IProductionRunService _productionRunService;
        private readonly IProductionStateService _productionStateService;
        private readonly ISeriesService _seriesService;
        private readonly ITerminalService _terminalService;
        private readonly ITradeLotService _tradeLotService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly Client.Managers.SessionManager _sessionManager;
        private readonly IEntityEventStore _entityEventStore;

        /// <summary>
        /// These are cached by RefreshTerminalAsync and replaced on each call. The commands read
        /// _terminal for label printer settings, and RefreshItemsAsync needs _eggGrader before it
        /// will load anything.
        /// </summary>
        private Terminal? _terminal;
        private Location? _terminalBuilding;
        private Series? _terminalSeries;
        private EggGrader? _eggGrader;
        private EggGraderModel? _eggGraderModel;

        /// <summary>
        /// Besides storing the services, the constructor wires reloads to entity change events and
        /// builds the grouped, sorted view over Items.
        /// </summary>
        public ProductionConfirmationViewModel(
            IDocumentService documentService,
            IDocumentStatusService documentStatusService,
            IDocumentTypeService documentTypeService,
            Client.Services.DocumentPrintingService documentPrintingService,
            IEggGraderService eggGraderService,
            IEggProductionSystemService eggProductionSystemService,
            IInventoryService inventoryService,
            ILogger<ProductionConfirmationViewModel> logger,
            ILotService lotService,
            ILocationService locationService,
            IMessageDialogService messageDialogService,
            IProductionBatchService productionBatchService,
            IProductionRunService productionRunService,
            IProductionStateService productionStateService,
            ISeriesService seriesService,
            ITerminalService terminalService,
            ITradeLotService tradeLotService,
            IEntityEventStore entityEventStore,
            Client.Managers.SessionManager sessionManager,
            IUIThreadHelper uiThreadHelper)
        {
            _documentService = documentService;
            _documentStatusService = documentStatusService;
            _documentTypeService = documentTypeService;
            _documentPrintingService = documentPrintingService;
            _eggGraderService = eggGraderService;
            _eggProductionSystemService = eggProductionSystemService;
            _inventoryService = inventoryService;
            _logger = logger;
            _lotService = lotService;
            _locationService = locationService;
            _messageDialogService = messageDialogService;
            _productionBatchService = productionBatchService;
            _productionRunService = productionRunService;
            _productionStateService = productionStateService;
            _seriesService = seriesService;
            _terminalService = terminalService;
            _tradeLotService = tradeLotService;
            _entityEventStore = entityEventStore;
            _sessionManager = sessionManager;
            _uiThreadHelper = uiThreadHelper;

            // The events themselves are ignored. A change to any Document or ProductionRun reloads
            // the whole item list, and a change to any Terminal reloads the cached terminal,
            // grader and locations.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshItemsAsync());
            _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt => RefreshItemsAsync());
            _entityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(evt => RefreshTerminalAsync());

            // GetDefaultView returns the view of this exact collection object. That is why
            // RefreshItemsAsync clears and refills Items: assigning a new collection would leave
            // ItemsView showing the old one.
            ItemsView = CollectionViewSource.GetDefaultView(Items);

            ItemsView.GroupDescriptions.Clear();
            // Rows are grouped by their ProductionBatch value, so all product rows of one batch
            // appear under one header.
            ItemsView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRunProductBatchModel.ProductionBatch)));

            ItemsView.SortDescriptions.Clear();
            // Sort keys are property paths resolved on each row. The newest batch start comes
            // first, then the higher product state sort order, then the newest product start date,
            // all descending.
            ItemsView.SortDescriptions.Add(new SortDescription(nameof(ProductionRunProductBatchModel.ProductionBatch) + ".StartDateTime", ListSortDirection.Descending));
            ItemsView.SortDescriptions.Add(new SortDescription(nameof(ProductionRunProductBatchModel.ProductionRunProduct) + ".StateSortOrder", ListSortDirection.Descending));
            ItemsView.SortDescriptions.Add(new SortDescription(nameof(ProductionRunProductBatchModel.ProductionRunProduct) + ".StartDate", ListSortDirection.Descending));
        }

        public ICollectionView ItemsView { get; }

        [ObservableProperty]
        protected DateTime productionDate = DateTime.Today;

        /// <summary>
        /// This collection is filled in place by RefreshEggProductionSystems, with a name-only
        /// placeholder ahead of the loaded systems.
        /// </summary>
        [ObservableProperty]
        protected ObservableCollection<EggProductionSystem> eggProductionSystems = new ObservableCollection<EggProductionSystem>();

        /// <summary>
        /// Rows shown through ItemsView: one row for each ProductionRunProductBatches entry of each
        /// active batch in the unfinished run.
        /// </summary>
        [ObservableProperty]
        protected ObservableCollection<ProductionRunProductBatchModel> items = new ObservableCollection<ProductionRunProductBatchModel>();
        
        [ObservableProperty]
        protected EggProductionSystem selectedEggProductionSystem;

        /// <summary>
        /// Assigning a different row makes the seven listed commands re-query their CanExecute
        /// methods, which all read this property. RefreshItemsAsync reassigns it after each reload,
        /// so the buttons follow the reloaded data.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmWithoutRobotReadCommand))]
        [NotifyCanExecuteChangedFor(nameof(ManualConfirmCommand))]
        [NotifyCanExecuteChangedFor(nameof(PreprintLabelsCommand))]
        [NotifyCanExecuteChangedFor(nameof(IncExpProductionCommand))]
        [NotifyCanExecuteChangedFor(nameof(IncrementProductionCommand))]
        [NotifyCanExecuteChangedFor(nameof(IncrementProductionFirstCommand))]
        [NotifyCanExecuteChangedFor(nameof(ConfirmProductionBatchCommand))]
        protected ProductionRunProductBatchModel selectedItem;
        
        /// <summary>
        /// The number of rows in Items, not of distinct batches; set by RefreshStats.
        /// </summary>
        [ObservableProperty]
        private int openCount;

        [ObservableProperty]
        private int closedCount;

        /// <summary>
        /// The number of distinct batches among the rows that are awaiting finished-products
        /// confirmation; set by RefreshStats.
        /// </summary>
        [ObservableProperty]
        private int awaitingConfirmationCount;

        /// <summary>
        /// Defaults to true. It only decides whether IncExpProduction and the simulated path of
        /// IncrementProduction print a label. ManualConfirm and PreprintLabels always print, and
        /// ConfirmWithoutRobotRead asks in a dialog.
        /// </summary>
        [ObservableProperty]
        private bool printSimulatedLabels = true;

        /// <summary>
        /// The generated setter hook runs when the date changes. Until IsInitialized is true the
        /// change is ignored, and loading is left to InitializeAsync.
        /// </summary>
        partial void OnProductionDateChanged(DateTime oldValue, DateTime newValue)
        {
            if (!IsInitialized) return;
            RefreshItemsAsync();
        }

        /// <summary>
        /// This runs only when the EggProductionSystems property is assigned a new collection.
        /// RefreshEggProductionSystems clears and refills the existing collection, which does not
        /// call this hook.
        /// </summary>
        partial void OnEggProductionSystemsChanged(ObservableCollection<EggProductionSystem> oldValue, ObservableCollection<EggProductionSystem> newValue)
        {
            if (!IsInitialized) return;
            RefreshItemsAsync();
        }

        /// <summary>
        /// Any exception from loading, including a session without a terminal or a terminal without
        /// a grader, is logged and shown in an error dialog instead of propagating. Fields set
        /// before the failure keep their values, and RefreshItemsAsync keeps returning early while
        /// _eggGrader is null.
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

                _messageDialogService.Show(
                    "Erro ao inicializar: " + ex.Message,
                    "Erro Interno",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
            }
        }

        private async Task LoadDataAsync()
        {
            // The terminal must be loaded first, because RefreshItemsAsync returns without loading
            // while _eggGrader is null.
            await RefreshTerminalAsync();
            await RefreshData();
        }

        protected async Task RefreshTerminalAsync()
        {
            // The session must carry a terminal id; without one the load stops with
            // InvalidOperationException.
            if (!_sessionManager.TerminalId.HasValue)
                throw new InvalidOperationException("Sessão sem terminal");

            // Navigation paths loaded with the terminal; the dotted entry also loads the grader's
            // packing centre location.
            string[] includes = [
                nameof(Terminal.Series),
                nameof(Terminal.Location),
                nameof(Terminal.ComponentLocation),
                nameof(Terminal.FinishedProductLocation),
                nameof(Terminal.EggGrader),
                nameof(Terminal.EggGrader) + "." + nameof(EggGrader.PackingCenterLocation)
            ];

            _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, includes);

            if (_terminal == null)
                throw new Exception("Terminal não encontrado");

            _eggGrader = _terminal.EggGrader;

            // Without a grader nothing can be listed, since the unfinished run is looked up by
            // grader id.
            if (_eggGrader == null)
                throw new Exception("Terminal sem classificadora definida");

            _eggGraderModel = new EggGraderModel(_eggGrader);

            // SeriesId and LocationId are expected to have values here. Reading Value on an empty
            // nullable throws InvalidOperationException, which InitializeAsync reports.
            _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
            _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);

            // This climbs one level only. When the terminal's location has a parent, that parent
            // is kept as the building, so a location two levels below a building yields only its
            // direct parent.
            if (_terminalBuilding.ParentId.HasValue)
                _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId!.Value);
        }

        protected async Task RefreshData()
        {
            // Both reloads start together and both are awaited. An exception from either surfaces
            // here once both have finished.
            await Task.WhenAll(
                RefreshItemsAsync(),
                RefreshEggProductionSystems()
            );
        }

        protected async Task RefreshItemsAsync()
        {
            // There is nothing to query until RefreshTerminalAsync has cached a grader, so
            // event-driven reloads before then do nothing.
            if (_eggGrader == null) return;
            ProductionRun? productionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value, ProductionRunUtil.Includes);
            // When the grader has no unfinished run, the current rows are left as they are rather
            // than cleared.
            if (productionRun == null) return;

            var productionRunModel = new ProductionRunModel(productionRun);
            
            // Batches with a null or empty product-batch list contribute no rows. The query is
            // deferred and is only enumerated inside the UI-thread callback below.
            var productionRunProductBatches = productionRunModel.ActiveProductionBatches
                .Where(pb => pb.ProductionRunProductBatches != null && pb.ProductionRunProductBatches.Any())
                .SelectMany(pb => pb.ProductionRunProductBatches!);

            // Items is bound through ItemsView, so it is rebuilt on the UI thread.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                // The selection is kept by Id across the rebuild. The row with the same Id in the
                // new list becomes selected; if that row is gone, the selection becomes null,
                // which disables the commands.
                var selectedItemId = SelectedItem?.Id;
                Items.Clear();
                foreach (var item in productionRunProductBatches)
                    Items.Add(item);
                SelectedItem = selectedItemId == null ? null : Items.FirstOrDefault(po => (po.Id == selectedItemId));

                // Re-applies grouping and sorting to the rebuilt contents.
                ItemsView.Refresh();
                RefreshStats();
            });
        }

        protected void RefreshStats()
        {
            int awaitingConfirmationCount = 0;

            // Distinct collapses rows by their batch's equality. For example, five rows over two
            // batches, one of them awaiting confirmation, give OpenCount 5 and
            // AwaitingConfirmationCount 1.
            foreach (var productionBatch in Items.Select(r => r.ProductionBatch).Distinct())
                if (productionBatch.IsAwaitingFinishedProductsConfirmation)
                    awaitingConfirmationCount++;

            _uiThreadHelper.RunOnUIThread(() =>
            {
                OpenCount = Items.Count;
                AwaitingConfirmationCount = awaitingConfirmationCount;
            });
        }

        protected async Task RefreshEggProductionSystems()
        {
            // The service call and the collection changes run inside one UI-thread callback, so
            // EggProductionSystems is only touched on that thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var entityList = await _eggProductionSystemService.GetAllAsync();
                EggProductionSystems.Clear();
                // A name-only entry is placed first, ahead of every loaded system; no other
                // property is set on it.
                EggProductionSystems.Add(new EggProductionSystem { Name = "Todos" });
                foreach (var entity in entityList)
                    EggProductionSystems.Add(entity);
            });
        }
    }

    public partial class ProductionConfirmationViewModel
        : ViewModelBase
    {
        /// <summary>
        /// Reports one box as labeled in simulation for the selected product and batch, then prints
        /// the returned box code when PrintSimulatedLabels is set. The checks repeat the CanExecute
        /// conditions and add the run and grader checks, because the selection can change between
        /// the button state and the call. Any failing check returns silently.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanIncExpProduction))]
        private async Task IncExpProduction()
        {
            try
            {
                if (SelectedItem == null) return;
                
                if (SelectedItem.ProductionBatch == null) return;
                if (SelectedItem.ProductionRunProduct == null) return;
                if (SelectedItem.ProductionRunProduct.ProductionRun == null) return;
                if (SelectedItem.ProductionRunProduct.ProductionState?.Code != "inProgress") return;

                var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
                var eggGrader = productionRun.EggGrader;
                if (eggGrader == null) return;

                var boxCode = await _productionRunService.ReportBoxLabeledSimulatedAsync(
                    productionRun.Id!.Value,
                    SelectedItem.ProductionBatch.Id!.Value,
                    SelectedItem.ProductionRunProduct.ProductPackaging.GTIN);

                if (PrintSimulatedLabels)
                {
                    // Print settings are fetched only after the box is reported, so cancelling the
                    // printer dialog leaves the reported box without a label.
                    var printOptions = await GetPackagingLabelsPrintOptionsAsync();
                    if (printOptions == null) return;

                    // PrintBoxLabel reads product and batch data from SelectedItem at the time it
                    // runs, not from the row checked above.
                    await PrintBoxLabel(printOptions, boxCode);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao incrementar produção");

                _messageDialogService.Show(
                    "Erro: " + ex.Message,
                    "Erro Interno",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Enabled only for a selected row whose batch has not had its finished goods confirmed and
        /// whose product state code is inProgress. A null product or state counts as not in
        /// progress.
        /// </summary>
        private bool CanIncExpProduction()
        {
            if (SelectedItem == null) return false;

            if (SelectedItem.ProductionBatch == null) return false;
            if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed) return false;
            if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return false;

            return true;
        }

        /// <summary>
        /// Confirms a box of the selected product and batch. The search dialog lists the row's
        /// unconfirmed boxes. Picking one confirms that existing box by grader id, batch code, GTIN
        /// and box code, then returns without printing. Closing the dialog with no box chosen
        /// confirms a new simulated box instead and prints its label when PrintSimulatedLabels is
        /// set.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanIncrementProduction))]
        private async Task IncrementProduction()
        {
            try
            {
                if (SelectedItem == null) return;
                
                if (SelectedItem.ProductionBatch == null) return;
                if (SelectedItem.ProductionRunProduct == null) return;
                if (SelectedItem.ProductionRunProduct.ProductionRun == null) return;
                if (SelectedItem.ProductionRunProduct.ProductionState?.Code != "inProgress") return;

                var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
                var eggGrader = productionRun.EggGrader;
                if (eggGrader == null) return;

                var dialog = new ProductionRunBoxSearchDialog(SelectedItem.ProductionRunBoxes.Where(x => !x.IsConfirmed).ToList());

                // Only an explicit false cancels. A null dialog result falls through like an
                // accepted one, and a missing Result then leads to the simulated path.
                bool? dialogResult = dialog.ShowDialog();
                if (dialogResult == false) return;
                ProductionRunBox? productionRunBox = dialog.Result;

                if (productionRunBox != null)
                {
                    await _productionRunService.ConfirmBoxAsync(
                        eggGrader.Id!.Value,
                        SelectedItem.ProductionBatch.BatchCode,
                        SelectedItem.ProductionRunProduct.ProductPackaging.GTIN,
                        productionRunBox.BoxCode);
                    return;
                }

                var boxCode = await _productionRunService.ConfirmBoxSimulatedAsync(
                    productionRun.Id!.Value,
                    SelectedItem.ProductionBatch.Id!.Value,
                    SelectedItem.ProductionRunProduct.ProductPackaging.GTIN);

                if (PrintSimulatedLabels)
                {
                    // As in IncExpProduction, the box is already confirmed when print settings are
                    // asked for, so a cancelled printer dialog only skips the label.
                    var printOptions = await GetPackagingLabelsPrintOptionsAsync();
                    if (printOptions == null) return;

                    await PrintBoxLabel(printOptions, boxCode);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao incrementar produção");

                _messageDialogService.Show(
                    "Erro: " + ex.Message,
                    "Erro Interno",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Same conditions as CanIncExpProduction.
        /// </summary>
        private bool CanIncrementProduction()
        {
            if (SelectedItem == null) return false;

            if (SelectedItem?.ProductionBatch == null) return false;
            if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed) return false;
            if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return false;

            return true;
        }

        /// <summary>
        /// Confirms, without any dialog, the unconfirmed box with the earliest LabeledAt, so
        /// repeated use confirms boxes in labeling order. For example, boxes labeled at 10:00 and
        /// 10:05 are confirmed with the 10:00 box first. No label is printed, and with no
        /// unconfirmed boxes nothing happens.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanIncrementProductionFirst))]
        private async Task IncrementProductionFirst()
        {
            try
            {
                if (SelectedItem == null) return;
                
                if (SelectedItem.ProductionBatch == null) return;
                if (SelectedItem.ProductionRunProduct == null) return;
                if (SelectedItem.ProductionRunProduct.ProductionRun == null) return;
                if (SelectedItem.ProductionRunProduct.ProductionState?.Code != "inProgress") return;

                var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
                var eggGrader = productionRun.EggGrader;
                if (eggGrader == null) return;

                var unconfirmedBoxes = SelectedItem.ProductionRunBoxes
                    .Where(x => !x.IsConfirmed)
                    .OrderBy(x => x.LabeledAt)
                    .ToList();
                if (unconfirmedBoxes.Count == 0) return;
                var productionRunBox = unconfirmedBoxes.FirstOrDefault();

                if (productionRunBox == null) return;

                await _productionRunService.ConfirmBoxAsync(
                    eggGrader.Id!.Value,
                    SelectedItem.ProductionBatch.BatchCode,
                    SelectedItem.ProductionRunProduct.ProductPackaging.GTIN,
                    productionRunBox.BoxCode);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao incrementar produção");

                _messageDialogService.Show(
                    "Erro: " + ex.Message,
                    "Erro Interno",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Same conditions as CanIncrementProduction. Whether any unconfirmed box exists is checked
        /// only when the command runs.
        /// </summary>
        private bool CanIncrementProductionFirst()
        {
            if (SelectedItem == null) return false;

            if (SelectedItem?.ProductionBatch == null) return false;
            if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed) return false;
            if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return false;

            return true;
        }

        /// <summary>
        /// Confirms the finished products of the whole selected batch for the row's production run,
        /// once the batch is awaiting confirmation and not yet confirmed.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanConfirmProductionBatch))]
        private async Task ConfirmProductionBatch()
        {
            try
            {
                if (SelectedItem?.ProductionBatch == null) return;
                if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed) return;
                // This uses IsAwaitingConfirmation, whereas RefreshStats counts batches by
                // IsAwaitingFinishedProductsConfirmation.
                if (!SelectedItem.ProductionBatch.IsAwaitingConfirmation) return;

                // Relies on the row's ProductionRunProduct and its ProductionRunId being set; any
                // exception from here is logged and shown by the catch.
                await _productionRunService.ConfirmBatchFinishedProductsAsync(SelectedItem.ProductionRunProduct.ProductionRunId!.Value, SelectedItem.ProductionBatch.Id!.Value);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao confirmar lote");

                _messageDialogService.Show(
                    "Erro: " + ex.Message,
                    "Erro Interno",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
            }
        }

        private bool CanConfirmProductionBatch()
        {
            if (SelectedItem?.ProductionBatch == null) return false;

            if (SelectedItem.ProductionBatch.FinishedGoodsConfirmed) return false;
            if (!SelectedItem.ProductionBatch.IsAwaitingConfirmation) return false;

            return true;
        }

        /// <summary>
        /// Confirms a box by hand while Quantity is below ReportedQuantity. Print settings are
        /// resolved first, so a cancelled printer dialog stops the command even when no label would
        /// be printed. A dialog then asks whether to print. A single unconfirmed box is taken
        /// directly, while several are offered in the search dialog. The chosen box is confirmed by
        /// its code, and its label is printed if asked.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanConfirmWithoutRobotRead))]
        private async Task ConfirmWithoutRobotRead()
        {
            try
            {
                if (SelectedItem?.ProductionRunProduct == null) return;
                if (SelectedItem?.ProductionBatch == null) return;
                // For example, Quantity 8 against ReportedQuantity 10 passes, while 10 against 10
                // stops.
                if (SelectedItem.Quantity >= SelectedItem.ReportedQuantity) return;
                if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return;

                var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
                var eggGrader = productionRun.EggGrader;
                if (eggGrader == null) return;

                var printOptions = await GetPackagingLabelsPrintOptionsAsync();
                if (printOptions == null) return;

                var dialog = new ProductionConfirmWithoutRobotHeadDialog();
                var dialogResult = dialog.ShowDialog();
                // The dialog's bool Result says whether to print the label; cancelling or leaving
                // it unset stops here.
                if (dialogResult != true || !dialog.Result.HasValue) return;

                var printLabel = dialog.Result.Value;

                var unconfirmedBoxes = SelectedItem.ProductionRunBoxes
                    .Where(x => !x.IsConfirmed)
                    .ToList();
                if (unconfirmedBoxes.Count == 0) return;

                ProductionRunBoxModel? selectedBox;
                if (unconfirmedBoxes.Count == 1)
                {
                    selectedBox = unconfirmedBoxes.First();
                }
                else
                {
                    var boxSearchdialog = new ProductionRunBoxSearchDialog(unconfirmedBoxes);
                    var result = boxSearchdialog.ShowDialog();
                    // Cancelling with false or choosing nothing stops here. The chosen box is
                    // looked up again by Id in the unconfirmed list, and First throws if it is not
                    // there, which the catch reports.
                    if (result == false || boxSearchdialog.Result == null) return;

                    selectedBox = unconfirmedBoxes
                        .First(x => x.Id == boxSearchdialog.Result.Id);
                }

                await _productionRunService.ConfirmBoxAsync(
                    eggGrader.Id!.Value,
                    SelectedItem.ProductionBatch.BatchCode,
                    SelectedItem.ProductionRunProduct.ProductPackaging.GTIN,
                    selectedBox.BoxCode);

                // The label is printed only after the confirmation succeeds; an exception from
                // ConfirmBoxAsync skips printing.
                if (printLabel)
                {
                    await PrintBoxLabel(printOptions, selectedBox.BoxCode);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao confirmar sem leitura do robô");

                _messageDialogService.Show(
                    "Erro: " + ex.Message,
                    "Erro Interno",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Enabled when product and batch are present, Quantity is below ReportedQuantity and the
        /// product is inProgress. The boxes themselves are not looked at.
        /// </summary>
        private bool CanConfirmWithoutRobotRead()
        {
            if (SelectedItem?.ProductionRunProduct == null) return false;
            if (SelectedItem?.ProductionBatch == null) return false;
            if (SelectedItem.Quantity >= SelectedItem.ReportedQuantity) return false;
            if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return false;

            return true;
        }

        /// <summary>
        /// Confirms a new box manually through the service, which returns its code, and always
        /// prints that box's label. Print settings are resolved before the confirmation, so
        /// cancelling the printer dialog confirms nothing.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanManualConfirm))]
        private async Task ManualConfirm()
        {
            try
            {
                if (SelectedItem?.ProductionRunProduct == null) return;
                if (SelectedItem?.ProductionBatch == null) return;
                
                if (SelectedItem.ProductionRunProduct == null) return;
                if (SelectedItem.ProductionBatch == null) return;
                if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return;

                var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
                var eggGrader = productionRun.EggGrader;
                if (eggGrader == null) return;

                var printOptions = await GetPackagingLabelsPrintOptionsAsync();
                if (printOptions == null) return;

                var boxCode = await _productionRunService.ConfirmBoxManualAsync(
                    productionRun.Id!.Value,
                    SelectedItem.ProductionBatch.Id!.Value,
                    SelectedItem.ProductionRunProduct.ProductPackaging.GTIN);

                await PrintBoxLabel(printOptions, boxCode);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao confirmar manualmente");

                _messageDialogService.Show(
                    "Erro: " + ex.Message,
                    "Erro Interno",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Requires a product, a batch and an inProgress product state.
        /// </summary>
        private bool CanManualConfirm()
        {
            if (SelectedItem?.ProductionRunProduct == null) return false;
            if (SelectedItem?.ProductionBatch == null) return false;

            if (SelectedItem.ProductionRunProduct == null) return false;
            if (SelectedItem.ProductionBatch == null) return false;
            if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return false;

            return true;
        }

        /// <summary>
        /// Builds print options from the cached terminal, using an empty printer, an empty report
        /// and 0 copies for any missing value, and returns them when IsValid accepts them.
        /// Otherwise the operator picks options in a dialog. Only an accepted dialog with a result
        /// returns them, after saving them to the terminal. A null return tells every caller to
        /// stop.
        /// </summary>
        private async Task<PrintOptions?> GetPackagingLabelsPrintOptionsAsync()
        {
            var printOptions = new PrintOptions(
                PrinterType.Default,
                _terminal?.PackagingLabelPrinter ?? string.Empty, null,
                _terminal?.PackagingLabelReport ?? string.Empty,
                _terminal?.PackagingLabelNumCopies ?? 0);

            if (printOptions.IsValid()) return printOptions;

            var dialog = new TerminalDialogs.PrintPackagingLabelDialog();
            dialog.ShowDialog();
            var dialogResult = dialog.DialogResult;
            if (!dialogResult.HasValue || !dialogResult.Value || dialog.Result == null) return null;

            await SavePackagingLabelsPrintOptions(dialog.Result);

            return dialog.Result;
        }

        /// <summary>
        /// Writes the options to the cached terminal first, so the next
        /// GetPackagingLabelsPrintOptionsAsync call finds them without a reload. It then loads a
        /// separate copy with the edit includes, copies the same three values onto it and saves
        /// that copy. Invalid options and a missing cached terminal are ignored, and if the
        /// terminal is not found only the cached copy changes.
        /// </summary>
        private async Task SavePackagingLabelsPrintOptions(PrintOptions printOptions)
        {
            if (_terminal == null) return;
            if (!printOptions.IsValid()) return;

            _terminal.PackagingLabelPrinter = printOptions.Printer;
            _terminal.PackagingLabelReport = printOptions.ReportFileId;
            _terminal.PackagingLabelNumCopies = printOptions.NumCopies;

            var editEntity = await _terminalService.FindByIdAsync(_terminal.Id!.Value, TerminalUtil.EditIncludes);
            if (editEntity == null) return;

            editEntity.PackagingLabelPrinter = printOptions.Printer;
            editEntity.PackagingLabelReport = printOptions.ReportFileId;
            editEntity.PackagingLabelNumCopies = printOptions.NumCopies;

            await _terminalService.SaveAsync(editEntity);
        }

        /// <summary>
        /// Reserves a number of box codes in advance and prints a label for each. Print settings
        /// are resolved before the quantity is asked. A cancelled, empty or non-positive quantity
        /// stops without calling the service.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanPreprintLabels))]
        private async Task PreprintLabels()
        {
            try
            {
                if (SelectedItem == null) return;
                if (SelectedItem.ProductionRunProduct == null) return;

                var productionBatch = SelectedItem.ProductionBatch;
                if (productionBatch == null) return;

                if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return;

                var productionRun = SelectedItem.ProductionRunProduct.ProductionRun;
                var eggGrader = productionRun.EggGrader;
                if (eggGrader == null) return;

                var printOptions = await GetPackagingLabelsPrintOptionsAsync();
                if (printOptions == null) return;

                var dialog = new TerminalDialogs.NumericInputDialog("Quantidade para pré-impressão", "Quantidade", 1, 1, null);

                if (!(dialog.ShowDialog() ?? false) || dialog.Result == null || dialog.Result <= 0)
                    return;

                var boxCodes = await _productionRunService.PreprintBoxesAsync(
                    productionRun.Id!.Value,
                    productionBatch.Id!.Value,
                    SelectedItem.ProductionRunProduct.ProductPackaging.GTIN,
                    (int)dialog.Result.Value);

                // Labels print one at a time in the order the service returned the codes. If one
                // print throws, the remaining codes get no label and the catch reports the error.
                foreach (var boxCode in boxCodes)
                {
                    await PrintBoxLabel(printOptions, boxCode);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao pré-imprimir etiquetas");

                _messageDialogService.Show(
                    "Erro: " + ex.Message,
                    "Erro Interno",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Fills a packaging label from the currently selected row and sends it to the document
        /// printing service. With no selection, product or batch, it prints nothing and returns.
        /// </summary>
        private async Task PrintBoxLabel(PrintOptions printOptions, string boxCode)
        {
            if (SelectedItem == null) return;

            var productionRunProduct = SelectedItem.ProductionRunProduct;
            if (productionRunProduct == null) return;

            var productionBatch = SelectedItem.ProductionBatch;
            if (productionBatch == null) return;

            // Eggs per label are the BOM's fresh egg quantity times the packaging quantity when
            // packaging is set. For example, 6 per unit and 30 units give 180; without packaging
            // it is the BOM quantity alone.
            decimal numEggs = productionRunProduct.BOM.FreshEggQuantity;
            if (productionRunProduct.ProductPackaging != null)
                numEggs *= productionRunProduct.ProductPackaging.Quantity;

            // Dates keep only their date part, and BestBeforeDate must have a value. The GTIN
            // comes from the packaging when there is one, otherwise from the product.
            PackagingLabelDto dto = new PackagingLabelDto
            {
                ProductName = productionRunProduct.Product.Name,
                PackingCenterCode = productionBatch.PackingCenterLocation.PackingCentreCode,
                PackingCenterName = productionBatch.PackingCenterLocation.Name,
                EggGradeCode = productionRunProduct.Product.EggGrade.Name,
                SizesCode = productionRunProduct.Product.GetEggSizeCode(),
                SizesDescription = productionRunProduct.Product.GetEggSizeDescription(),
                PackingDate = productionBatch.ProductionDate.Date,
                BestBeforeDate = productionBatch.BestBeforeDate!.Value.Date,
                LotCode = productionBatch.BatchCode,
                TradeLotCode = productionBatch.TradeLotCode,
                Quantity = numEggs,
                Gtin = productionRunProduct.ProductPackaging == null ? productionRunProduct.Product.GTIN : productionRunProduct.ProductPackaging.GTIN,
                BoxCode = boxCode
            };

            await _documentPrintingService.PrintPackagingLabel(dto, printOptions.Printer, printOptions.ReportFileId, printOptions.NumCopies);
        }

        /// <summary>
        /// Checks only for a selection whose product is inProgress; the batch, run and grader
        /// checks happen when the command runs.
        /// </summary>
        private bool CanPreprintLabels()
        {
            if (SelectedItem == null) return false;

            if (SelectedItem.ProductionRunProduct?.ProductionState?.Code != "inProgress") return false;

            return true;
        }
    }
}
