/*
 * Lets the user browse and pick raw-egg stock held in one building, with one row per product and
 * lot, filtered by egg production system, egg producer and lay date. The constructor resolves its
 * services, subscribes to document change events, applies the default filters and starts an
 * asynchronous initialization. That initialization loads lot types and document types, then
 * production systems, then the items. Each filter change and each document change event calls
 * RefreshItemsAsync, which rebuilds the whole list; a version counter lets only the latest refresh
 * replace Items. Confirm and Cancel report the outcome through RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Extensions;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class ProductionStockMapViewModel : ObservableObject
    {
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

        /// <summary>
        /// Cached once in InitializeAsync; GetItems looks lot types and document types up here with
        /// First, so an item whose lot type or document type code is missing here makes the whole
        /// refresh throw.
        /// </summary>
        private List<DocumentType> _documentTypes = [];

        private List<LotType> _lotTypes = [];

        /// <summary>
        /// Incremented at the start of every refresh. A refresh writes Items only if its number is
        /// still the latest, e.g. refreshes 1 and 2 overlap and 1 finishes last: it sees 2 and
        /// discards its results.
        /// </summary>
        private int _refreshVersion;

        public ObservableCollection<ProductionStockMapItem> Items { get; } = [];

        /// <summary>
        /// Changing the selection re-evaluates ConfirmCommand, so Confirm is enabled only while a
        /// row is selected.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        public partial ProductionStockMapItem? SelectedItem { get; set; }

        [ObservableProperty]
        private bool isSelection;

        [ObservableProperty]
        private Guid buildingId;

        [ObservableProperty]
        private bool isBusy;

        [ObservableProperty]
        public partial ObservableCollection<EggProductionSystem> EggProductionSystems { get; set; } = [];

        [ObservableProperty]
        public partial EggProductionSystem? SelectedEggProductionSystem { get; set; }

        [ObservableProperty]
        public partial EggProducer? SelectedEggProducer { get; set; }

        [ObservableProperty]
        public partial DateTime? SelectedLayDate { get; set; }

        /// <summary>
        /// Raised with true and the chosen item on confirm, or with false and null on cancel or on
        /// a failed initialization.
        /// </summary>
        public event Action<bool, ProductionStockMapItem?>? RequestClose;

        public ProductionStockMapViewModel(bool isSelection, Guid buildingId, EggProductionSystem? defaultEggProductionSystem = null, EggProducer? defaultEggProducer = null)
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

            // Any change to a Document entity may alter supplier or origin lookups, so the list is
            // rebuilt; the refresh is started without awaiting it.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
            {
                _ = RefreshItemsAsync();
            });

            IsSelection = isSelection;
            BuildingId = buildingId;
            // Setting these runs the generated change hooks when the value differs from the
            // current one, so a non-null default starts a refresh before initialization has run.
            SelectedEggProductionSystem = defaultEggProductionSystem;
            SelectedEggProducer = defaultEggProducer;

            // Not awaited; InitializeAsync catches its own exceptions and reports them.
            _ = InitializeAsync();
        }

        /// <summary>
        /// Loads the cached lookups first because GetItems depends on them, then production
        /// systems, then items. On any failure it shows an error and requests a close with false.
        /// IsBusy covers only this sequence, not later refreshes.
        /// </summary>
        private async Task InitializeAsync()
        {
            IsBusy = true;

            try
            {
                _lotTypes = await _lotTypeService.GetAllAsync();
                _documentTypes = await _documentTypeService.GetAllAsync();

                await RefreshDataAsync();
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}", "Erro interno");
                RequestClose?.Invoke(false, null);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task RefreshDataAsync()
        {
            // Holds a single task today; WhenAll lets further reloads run in parallel.
            var tasks = new[] {
                RefreshEggProductionSystems()
            };

            await Task.WhenAll(tasks);
        }

        /// <summary>
        /// Reloads the production systems while keeping the user's choice: the old selection's Id
        /// is matched in the new list. If it is gone, or nothing was selected, the first system is
        /// chosen. With an empty list the selection stays null and no system filter applies.
        /// </summary>
        private async Task RefreshEggProductionSystems()
        {
            var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
            var selectedEggProductionSystemId = SelectedEggProductionSystem?.Id;
            EggProductionSystems.Clear();

            foreach (var eggProductionSystem in eggProductionSystems)
            {
                EggProductionSystems.Add(eggProductionSystem);
            }

            SelectedEggProductionSystem = selectedEggProductionSystemId == null ? null : EggProductionSystems.FirstOrDefault(eps => eps.Id == selectedEggProductionSystemId.Value);

            if (SelectedEggProductionSystem == null)
            {
                SelectedEggProductionSystem = EggProductionSystems.FirstOrDefault();
            }
        }

        private async Task<List<ProductionStockMapItem>> GetItems()
        {
            var uoms = await _uomService.GetAllAsync();
            var productTypes = await _productTypeService.GetAllAsync();
            // The product type with code "rawegg" must exist; First throws otherwise and the
            // refresh fails.
            var rawEggProductType = productTypes.First(pt => pt.Code == "rawegg");

            // Only non-defective stock of that product type in the current building is fetched.
            var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                ProductTypeIds = [rawEggProductType.Id!.Value],
                BuildingId = BuildingId,
                HasDefect = false
            }, true, true);

            // Stock without a lot is dropped here, which is why the later filters can dereference
            // Lot with the null-forgiving operator.
            var filteredStockLevels = stockLevels
                .Where(sl => sl.Lot != null);

            if (SelectedEggProductionSystem != null)
            {
                filteredStockLevels = filteredStockLevels.Where(sl => sl.Lot!.EggProductionSystemId == SelectedEggProductionSystem?.Id);
            }

            if (SelectedEggProducer != null)
            {
                filteredStockLevels = filteredStockLevels.Where(sl => sl.Lot!.EggProducerCode == SelectedEggProducer.Code);
            }

            if (SelectedLayDate.HasValue)
            {
                // Whole DateTime equality, so a lot matches only if its lay date including the
                // time part equals the selected value.
                filteredStockLevels = filteredStockLevels.Where(sl => sl.Lot?.LayDate == SelectedLayDate);
            }

            // Attaches the full UOM object to each product; First throws if a product's UOMId has
            // no UOM.
            foreach (var filteredStockLevel in filteredStockLevels)
            {
                filteredStockLevel.Product.UOM = uoms.First(u => u.Id == filteredStockLevel.Product.UOMId);
            }

            // Lots without a lay date are dropped. Rows are grouped per product and then per lot,
            // and quantities are summed, e.g. two stock rows of 30 and 20 for one lot give one
            // entry of 50. The lot ordering here is replaced by the final sort.
            var stockLevelsByProductAndLayDate = filteredStockLevels
                .Where(sl => sl.Lot != null && sl.Lot.LayDate.HasValue)
                .GroupBy(sl => sl.Product.Id)
                .Select(productGroup => new
                {
                    Product = productGroup.First().Product,
                    Lots = productGroup
                        .GroupBy(sl => sl.Lot!.Id)
                        .OrderBy(g => g.Key)
                        .Select(lotGroup => new
                        {
                            Lot = lotGroup.First().Lot!,
                            TotalQuantity = lotGroup.Sum(sl => sl.Quantity)
                        })
                        .ToList()
                })
                .ToList();

            // A lot counts as external when its producer code appears in a laying house of any
            // supplier that has laying houses; every other lot is internal.
            var supplierFilter = new SupplierFilter { HasLayingHouses = true, };
            string[] includeProperties = [nameof(Supplier.SupplierLayingHouses)];
            var externalEggProducers = await _supplierService.GetAllAsync(supplierFilter, includeProperties);
            var externalEggProducerCodes = externalEggProducers
                .SelectMany(s => s.SupplierLayingHouses ?? [])
                .Select(slh => slh.EggProducerCode)
                .ToHashSet() ?? [];

            var items = new List<ProductionStockMapItem>();

            foreach (var stockLevel in stockLevelsByProductAndLayDate)
            {
                foreach (var lotQuantity in stockLevel.Lots)
                {
                    var lot = lotQuantity.Lot;
                    var lotType = _lotTypes.First(lt => lt.Id == lot.LotTypeId);
                    var eggSourceTypeCode = EggProducerTypeCode.Internal;
                    Supplier? supplier = null;
                    Location? location = null;

                    // External lots take their supplier from a document of the type with code "RM"
                    // that allocates this product and lot. The documents of that type are fetched
                    // again for every lot.
                    if (externalEggProducerCodes.Contains(lot.EggProducerCode))
                    {
                        eggSourceTypeCode = EggProducerTypeCode.External;

                        var documentType = _documentTypes.First(dt => dt.Code == "RM");
                        var documentIncludes = new string[]
                        {
                            nameof(Document.Supplier),
                            nameof(Document.DocumentLines),
                            $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}"
                        };

                        var documentFilter = new DocumentFilter
                        {
                            DocumentTypeId = documentType.Id!.Value
                        };
                        // The filter matches on allocations, not on lines, and treats missing
                        // lines or allocations as empty.
                        var documents = (await _documentService.GetAllAsync(documentFilter, documentIncludes))
                            .Where(d =>
                                (d.DocumentLines ?? [])
                                    .SelectMany(dl => dl.DocumentLineAllocations ?? [])
                                    .Any(dla =>
                                        dla.ProductId == lot.ProductId &&
                                        dla.LotId == lot.Id
                                    )
                            ).ToList();

                        if (documents.Count > 0)
                        {
                            // When several documents match, the first one in the returned order
                            // supplies the supplier; with none, the supplier stays null.
                            var document = documents.First();
                            supplier = document.Supplier;
                        }
                    }
                    else
                    {
                        // Internal lots take their origin location from a document of the type
                        // with code "GR" that allocates this product and lot, using the same
                        // matching as the external case.
                        eggSourceTypeCode = EggProducerTypeCode.Internal;
                        var documentType = _documentTypes.First(dt => dt.Code == "GR");
                        var documentIncludes = new string[]
                        {
                            nameof(Document.OriginLocation),
                            nameof(Document.DocumentLines),
                            $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}"
                        };

                        var documentFilter = new DocumentFilter
                        {
                            DocumentTypeId = documentType.Id!.Value
                        };
                        var documents = (await _documentService.GetAllAsync(documentFilter, documentIncludes))
                            .Where(d =>
                                (d.DocumentLines ?? [])
                                    .SelectMany(dl => dl.DocumentLineAllocations ?? [])
                                    .Any(dla =>
                                        dla.ProductId == lot.ProductId &&
                                        dla.LotId == lot.Id
                                    )
                            ).ToList();

                        if (documents.Count > 0)
                        {
                            var document = documents.First();
                            location = document.OriginLocation;
                        }
                    }

                    // Exactly one of Supplier or Location can be set, depending on the source
                    // type, and either may be null when no document matched.
                    var item = new ProductionStockMapItem
                    {
                        EggProducerTypeCode = eggSourceTypeCode,
                        Supplier = supplier,
                        Location = location,
                        Product = stockLevel.Product,
                        Lot = lot,
                        Quantity = lotQuantity.TotalQuantity,
                        LayDate = lot.LayDate,
                        UOM = stockLevel.Product.UOM,
                    };

                    items.Add(item);

                    supplier = null;
                    location = null;
                }
            }

            // Sorts by product name, then producer code, then lay date, so rows of one product and
            // producer stay together.
            return items
                .OrderBy(i => i.Product.Name)
                .ThenBy(i => i.Lot.EggProducerCode)
                .ThenBy(i => i.Lot.LayDate)
                .ToList();
        }

        /// <summary>
        /// Builds the complete list first and then swaps it into Items on the UI thread in one
        /// pass.
        /// </summary>
        private async Task RefreshItemsAsync()
        {
            var version = Interlocked.Increment(ref _refreshVersion);
            var items = await GetItems();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // A newer refresh started while this one was loading, so this result is stale and
                // Items is left to the newer one.
                if (version != Volatile.Read(ref _refreshVersion))
                {
                    return;
                }

                Items.Clear();

                foreach (var item in items)
                {
                    Items.Add(item);
                }
            });
        }

        /// <summary>
        /// Clearing the producer removes that filter; the change hook refreshes the list.
        /// </summary>
        [RelayCommand]
        private void EggProducerClear()
        {
            SelectedEggProducer = null;
        }

        [RelayCommand]
        private void EggProducerSearch()
        {
            // The search is scoped to the current production system, or unscoped when none is
            // selected.
            var eggProducerSearchDialog = new EggProducerSearchDialog(SelectedEggProductionSystem?.Id);
            var searchEggProducerDialogResult = eggProducerSearchDialog.ShowDialog();

            // A cancelled dialog or an empty result leaves the current producer unchanged.
            if (searchEggProducerDialogResult == false || eggProducerSearchDialog.Result == null)
            {
                return;
            }

            SelectedEggProducer = eggProducerSearchDialog.Result;
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public void Confirm()
        {
            // Guards direct calls, since CanConfirm only governs the command binding.
            if (SelectedItem == null) return;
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

        /// <summary>
        /// Each filter hook rebuilds the list with the new value; the refresh is not awaited, and
        /// the version check resolves overlaps.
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
    }
}
