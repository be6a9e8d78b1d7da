/*
 * Backs a stock overview that can also be used to pick one row. The constructor resolves services,
 * subscribes to document change events, sets up grouping and sorting, and starts an asynchronous
 * load. The load fetches lot types, document types and egg production systems, then the items.
 * Changing any of the three filter properties, or any document change, reloads the items. Each
 * reload fetches stock levels for the "rawegg" product type, filters them, sums them per product
 * and location, and replaces Items on the UI thread unless a newer reload has begun. Confirm and
 * Cancel raise RequestClose with the outcome.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Extensions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class ProductStockOverviewViewModel : ObservableObject
    {
        #region Relay Properties 

        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IInventoryService _inventoryService;
        private readonly ILotTypeService _lotTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductTypeService _productTypeService;
        private readonly ISupplierService _supplierService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;

        #endregion

        #region ObservablePropertiesInpc

        [ObservableProperty]
        protected ObservableCollection<EggProductionSystem> eggProductionSystems = [];

        [ObservableProperty]
        protected EggProductionSystem? selectedEggProductionSystem;

        [ObservableProperty]
        protected EggProducer? selectedEggProducer;

        [ObservableProperty]
        protected DateTime? selectedLayDate;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        public AggregatedStockLevel? selectedItem;

        [ObservableProperty]
        private bool isSelection;

        [ObservableProperty]
        private bool isBusy;

        #endregion ObservablePropertiesInpc

        /// <summary>
        /// The flag is true only from Confirm, with the chosen row; Cancel and a failed
        /// initialisation pass false and null.
        /// </summary>
        public event Action<bool, AggregatedStockLevel?>? RequestClose;

        public ObservableCollection<AggregatedStockLevel> Items { get; } = [];
        public ICollectionView ItemsView { get; }

        private List<DocumentType> _documentTypes = [];
        private List<LotType> _lotTypes = [];
        /// <summary>
        /// Counter incremented by each reload; a reload applies its results only if it is still the
        /// latest one.
        /// </summary>
        private int _refreshVersion;

        public ProductStockOverviewViewModel(
            bool isSelection,
            EggProductionSystem? defaultEggProductionSystem = null,
            EggProducer? defaultEggProducer = null)
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

            // Any Document change event reloads the items with the current filters; the returned
            // task is not awaited.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshItemsAsync());

            IsSelection = isSelection;

            // Setting these raises the change hooks below, which start item reloads before
            // initialisation has finished.
            SelectedEggProductionSystem = defaultEggProductionSystem;
            SelectedEggProducer = defaultEggProducer;

            // The default view is the one bound controls use by default, so the grouping and
            // sorting set here are what they show.
            ItemsView = CollectionViewSource.GetDefaultView(Items);

            // Set grouping: Product.Name
            ItemsView.GroupDescriptions.Clear();
            // The path evaluates to "Product.Name", because nameof on a member access yields only
            // the last name.
            ItemsView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(AggregatedStockLevel.Product) + "." + nameof(AggregatedStockLevel.Product.Name)));

            // Set sorting: Product.Name then Location.Name
            ItemsView.SortDescriptions.Clear();
            ItemsView.SortDescriptions.Add(new SortDescription(nameof(AggregatedStockLevel.Product) + "." + nameof(AggregatedStockLevel.Product.Name), ListSortDirection.Ascending));
            ItemsView.SortDescriptions.Add(new SortDescription(nameof(AggregatedStockLevel.Location) + "." + nameof(AggregatedStockLevel.Location.Name), ListSortDirection.Ascending));

            // Fire and forget: InitializeAsync catches its own errors and reports them, so nothing
            // is observed here.
            _ = InitializeAsync();
        }   

        #region Helpers 

        private async Task InitializeAsync()
        {
            // IsBusy covers only the initial load; later filter-driven reloads do not set it.
            IsBusy = true;
            try
            {
                _lotTypes = await _lotTypeService.GetAllAsync();
                _documentTypes = await _documentTypeService.GetAllAsync();
                await RefreshDataAsync();
                await RefreshItemsAsync();
            }
            catch (Exception exc)
            {
                // On any load failure the user sees the message and the view is asked to close
                // without a result.
                _messageDialogService.ShowError("Erro ao inicializar: " + exc.Message, "Erro interno");
                RequestClose?.Invoke(false, null);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task RefreshDataAsync()
        {
            await Task.WhenAll(RefreshEggProductionSystems());
        }

        /// <summary>
        /// Reloads the systems while keeping the current selection by Id. If the previous Id is
        /// gone, or nothing was selected, the first system becomes selected. If the list is empty
        /// it stays null, which disables the system filter. Each change of selection starts an item
        /// reload.
        /// </summary>
        private async Task RefreshEggProductionSystems()
        {
            var systems = await _eggProductionSystemService.GetAllAsync();
            var selectedEggProductionSystemId = SelectedEggProductionSystem?.Id;

            EggProductionSystems.Clear();

            foreach (var system in systems)
            {
                EggProductionSystems.Add(system);
            }

            SelectedEggProductionSystem = selectedEggProductionSystemId is null
                ? null
                : EggProductionSystems.FirstOrDefault(eps => eps.Id == selectedEggProductionSystemId.Value);

            SelectedEggProductionSystem ??= EggProductionSystems.FirstOrDefault();
        }

        private async Task<List<AggregatedStockLevel>> GetItems()
        {
            var uoms = await _uomService.GetAllAsync();

            var productType = (await _productTypeService.GetAllAsync())
                .First(pt => pt.Code == "rawegg");

            var stockLevels = await _inventoryService.GetStockLevelsAsync(
                new InventoryFilter { ProductTypeIds = [productType.Id!.Value] }, true, true);

            // A null filter value lets every row through. When a filter is set, rows without a Lot
            // never match. The lay date is compared for exact DateTime equality, time part
            // included.
            var filteredStockLevels = stockLevels
                .Where(sl => SelectedEggProductionSystem == null || sl.Lot?.EggProductionSystemId == SelectedEggProductionSystem.Id)
                .Where(sl => SelectedEggProducer == null || sl.Lot?.EggProducerCode == SelectedEggProducer.Code)
                .Where(sl => !SelectedLayDate.HasValue || sl.Lot?.LayDate == SelectedLayDate)
                .ToList();

            foreach (var filteredStockLevel in filteredStockLevels)
            {
                // First throws when a product's UOMId matches no loaded unit.
                filteredStockLevel.Product.UOM = uoms.First(u => u.Id == filteredStockLevel.Product.UOMId);
            }

            // Sums the rows per product and location pair. Example: two rows for the same product
            // at the same location with Quantity 10 and 5 and Available 8 and 5 become one row
            // with Quantity 15 and Available 13. Product, Location and UOM come from the first row
            // of each group.
            return [.. filteredStockLevels.GroupBy(sl => new { ProductId = sl.Product.Id, LocationId = sl.Location.Id })
                .Select(g => new AggregatedStockLevel
                {
                    Product = g.First().Product,
                    Location = g.First().Location,
                    UOM = g.First().Product.UOM,
                    Quantity = g.Sum(x => x.Quantity),
                    Available = g.Sum(x => x.Available)
                })];
        }

        private async Task RefreshItemsAsync()
        {
            // Example: reload A gets version 1, then B gets version 2. When A's results arrive, 1
            // is not 2, so they are dropped and B's are shown.
            var version = Interlocked.Increment(ref _refreshVersion);
            var result = await GetItems();

            // Items backs the bound view, so it is modified only on the UI thread, where the
            // version check is also made.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                if (version != Volatile.Read(ref _refreshVersion))
                {
                    return;
                }

                Items.Clear();

                foreach (var item in result)
                {
                    Items.Add(item);
                }

                // Re-applies the grouping and sorting to the replaced contents.
                ItemsView.Refresh();
            });
        }

        #endregion Helpers

        #region Actions 

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke(false, default);
        }

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public void Confirm()
        {
            // Repeats the CanConfirm check because the method can also be called directly,
            // bypassing the command.
            if (SelectedItem == null)
            {
                return;
            }

            RequestClose?.Invoke(true, SelectedItem);
        }

        private bool CanConfirm()
        {
            if (SelectedItem == null)
            {
                return false;
            }

            return true;
        }

        #endregion Actions 

        #region OnXXXChanges  

        /// <summary>
        /// Each of the three filter hooks starts a fresh item reload; overlapping reloads are
        /// resolved by the version counter.
        /// </summary>
        partial void OnSelectedEggProductionSystemChanged(EggProductionSystem? value)
        {
            _ = RefreshItemsAsync();
        }

        partial void OnSelectedEggProducerChanged(EggProducer? oldValue, EggProducer? newValue)
        {
            _ = RefreshItemsAsync();
        }

        partial void OnSelectedLayDateChanged(DateTime? oldValue, DateTime? newValue)
        {
            _ = RefreshItemsAsync();
        }

        #endregion OnXXXChanges
    }

    /// <summary>
    /// One row per product and location pair, holding the summed Quantity and Available of the
    /// matching stock levels and the product's unit.
    /// </summary>
    public class AggregatedStockLevel
    {
        public required Product Product { get; set; }
        public required Location Location { get; set; }
        public required UOM UOM { get; set; }
        public required decimal Quantity { get; set; }
        public required decimal Available { get; set; }
    }
}
