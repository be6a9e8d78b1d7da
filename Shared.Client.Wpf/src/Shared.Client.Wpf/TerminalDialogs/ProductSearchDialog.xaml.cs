/*
 * A WPF dialog lets the user page through products and pick one. The list can be narrowed by
 * search text, a caller-supplied filter, a stock toggle and an outstanding-order toggle.
 * RefreshDataAsync is the one loading path: it copies the caller's filter, applies the toggles,
 * optionally reads today's outstanding order demand, fetches one page of products and then their
 * stock, and rebuilds Items on the UI thread. Paging, search and refresh commands, both toggle
 * change hooks and product change events from the entity event store all start it. Confirm stores
 * the selected product in Result before closing.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Components;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Shared.Client.Wpf.TerminalDialogs
{
    /// <summary>
    /// Interaction logic for ProductSearchDialog.xaml
    /// </summary>
    [ObservableObject]
    public partial class ProductSearchDialog : TerminalDialog
    {
        private readonly IDocumentService _documentService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IInventoryService _inventoryService;
        private readonly IProductService _productService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Stays null unless Confirm ran with a selected item that has an Id.
        /// </summary>
        public Product? Result;
        /// <summary>
        /// Set only in the constructor and never modified; each refresh works on a clone of it.
        /// </summary>
        private ProductFilter? _productFilter;

        public ObservableCollection<ProductModel> Items { get; } = new();

        [ObservableProperty]
        private ProductModel? selectedItem;

        [ObservableProperty]
        private int currentPage = 1;

        [ObservableProperty]
        private int totalPages = 1;

        [ObservableProperty]
        private int pageSize = 250;

        [ObservableProperty]
        private string searchQuery = string.Empty;
        
        /// <summary>
        /// True only when the filter limits products to exactly one type and that type is
        /// GradedEggId; for example, one id of GradedEggId gives true, while two ids or no list
        /// give false.
        /// </summary>
        public bool ShowEggProductionSystemColumn
        {
            get
            {
                if (_productFilter?.ProductTypeIds != null)
                {
                    if (_productFilter?.ProductTypeIds.Count == 1)
                    {
                        return _productFilter?.ProductTypeIds.First() == ProductType.GradedEggId;
                    }
                }
                return false;
            }
        }

        [ObservableProperty]
        private bool showHasStockFilter = false;

        [ObservableProperty]
        private bool hasStock = false;

        [ObservableProperty]
        private bool showHasOutstandingOrdersFilter = false;

        [ObservableProperty]
        private bool showHasOutstandingOrdersColumn = false;

        [ObservableProperty]
        private bool hasOutstandingOrders = false;

        [ObservableProperty]
        private bool isBusy = false;

        /// <summary>
        /// showHasStock both shows the stock filter and switches it on, while the
        /// outstanding-orders flag only shows that filter and its column and leaves
        /// HasOutstandingOrders off.
        /// </summary>
        public ProductSearchDialog(ProductFilter? productFilter = null, bool showHasStock = false, bool ShowHasOutstandingOrders = false)
        {
            DataContext = this;
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            _productFilter = productFilter;

            ShowHasStockFilter = showHasStock;
            // The generated setter calls OnHasStockChanged when the value changes, so passing true
            // here also starts a refresh.
            HasStock = showHasStock;

            ShowHasOutstandingOrdersFilter = ShowHasOutstandingOrders;
            ShowHasOutstandingOrdersColumn = ShowHasOutstandingOrdersFilter;

            InitializeComponent();

            // Any change event for a Product reloads the current page, and disposing the
            // registration on Closed stops these reloads once the window is gone.
            var registration = _entityEventStore.RegisterHandler<EntityChangedEvent<Product, Guid>>(evt =>
            {
                _ = RefreshDataAsync();
            });
            Closed += (_, _) => registration.Dispose();

            _ = RefreshDataAsync();
        }

        private async Task RefreshDataAsync()
        {
            // IsBusy is set on the UI thread, and the finally block clears it even when a service
            // call throws.
            await _uiThreadHelper.RunOnUIThreadAsync(async () => { IsBusy = true; });
            try
            {
                //look at local filter & build filter
                var productFilter = _productFilter?.GetClone() ?? new ProductFilter();
                // An unchecked toggle sends null rather than false.
                productFilter.HasStock = HasStock == true ? true : null;

                Dictionary<Guid, List<OutstandingOrderDemandEntry>> outstandingOrdersByproduct = new();
                // Demand is fetched for DateTime.Today only when the toggle or the column needs
                // it.
                if (HasOutstandingOrders || ShowHasOutstandingOrdersColumn)
                {
                    List<OutstandingOrderDemandEntry?> result = await _documentService.GetOutstandingOrderDemandAsync(DateTime.Today, null);
                    if (ShowHasOutstandingOrdersColumn)
                    {
                        // Entries are merged per product and UOM: two entries for product P in UOM
                        // U with quantities 5 and 3 become one entry of 8, with the earlier
                        // promised date and the first entry's customer. The merged entries are
                        // then grouped into a list per product id.
                        outstandingOrdersByproduct = result.GroupBy(e => new { e!.Product!.Id, e.Uom }).Select(g => new OutstandingOrderDemandEntry
                        {
                            Product = g.First()!.Product,
                            Uom = g.First()!.Uom,
                            Customer = g.First()!.Customer,
                            PromisedDeliveryDate = g.Min(x => x!.PromisedDeliveryDate),
                            TotalQuantity = g.Sum(x => x!.TotalQuantity)
                        }).GroupBy(e => e.Product!.Id!.Value).Select(g => new { g.Key, outstandingOrdersByProduct = g.ToList() }).ToDictionary(x => x.Key, x => x.outstandingOrdersByProduct);
                    }
                    if (HasOutstandingOrders == true)
                    {
                        // With no Ids on the filter, the products with demand become the Ids.
                        // Otherwise the two sets are intersected: filter {A, B} and demand {B, C}
                        // give {B}, and disjoint sets give an empty list.
                        List<Guid> productIdsWithOutstandingOrders = result.Select(x => x!.Product!.Id!.Value).Distinct().ToList();
                        productFilter.Ids = productFilter.Ids == null ? productIdsWithOutstandingOrders : productFilter.Ids.Intersect(productIdsWithOutstandingOrders).ToList();
                    }
                }

                //get paginated result
                var paginatedResults = await _productService.GetPaginatedAsync(
                    currentPage: CurrentPage,
                    pageSize: PageSize,
                    search: SearchQuery,
                    filter: productFilter,
                    includes: ProductUtil.MinimalIncludes);

                // Stock is requested only for the products on the current page.
                var productIds = paginatedResults.Items.Select(p => p.Id!.Value).ToList();
                var inventoryFilter = new InventoryFilter
                {
                    ProductIds = productIds
                };

                var productStocks = await _inventoryService.GetCurrentStockForProductsAsync(inventoryFilter);

                await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                {
                    Items.Clear();

                    // The page numbers are read back from the service result, so the page the
                    // service returned replaces the number that was requested.
                    CurrentPage = paginatedResults.CurrentPage;
                    TotalPages = paginatedResults.TotalPages;

                    foreach (var product in paginatedResults.Items)
                    {
                        ProductModel productModel = new ProductModel(product);
                        // A product with no stock entry keeps the default CurrentStock of
                        // ProductModel.
                        if (productStocks.TryGetValue(productModel.Id!.Value, out var stock))
                        {
                            productModel.CurrentStock = stock;
                        }

                        if (outstandingOrdersByproduct.TryGetValue(productModel.Id!.Value, out List<OutstandingOrderDemandEntry>? outstandingOrders))
                        {
                            decimal qty = 0;
                            foreach (var outstandingOrderItem in outstandingOrders)
                            {
                                // Each quantity is converted to the base unit with the product's
                                // own UOM factor, and entries whose UOM the product lacks are
                                // skipped; for example, 8 of a UOM with factor 30 plus 10 of a UOM
                                // with factor 1 gives 250.
                                var uom = productModel.ProductUoms.FirstOrDefault(x => x.UOMId == outstandingOrderItem.Uom!.Id);
                                if (uom != null)
                                {
                                    decimal qtyInBase = outstandingOrderItem.TotalQuantity * uom.ToBaseFactor;
                                    qty += qtyInBase;
                                }
                            }
                            // Set only for products that appear in the demand map, so other rows
                            // keep the ProductModel default.
                            productModel.OutstandingOrders = qty;
                        }
                        Items.Add(productModel);
                    }
                });
            }
            finally
            {
                await _uiThreadHelper.RunOnUIThreadAsync(async () => { IsBusy = false; });
            }
        }

        [RelayCommand]
        public void Cancel()
        {
            // Closes without setting DialogResult or Result.
            Close();
        }

        [RelayCommand]
        private async Task Confirm()
        {
            // With no usable selection, the dialog stays open.
            if (SelectedItem == null || SelectedItem.Id == null)
            {
                return;
            }

            // DialogResult is set before Close so the caller sees true, and Result holds the
            // selected entity.
            DialogResult = true;
            Result = SelectedItem.GetEntity();
            Close();
        }

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await RefreshDataAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            // -1 is sent to the service as the requested page, and the refresh then replaces
            // CurrentPage with the page that actually came back.
            CurrentPage = -1;
            await RefreshDataAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // Nothing here checks the range; the displayed page comes from the service result at
            // the refresh.
            this.CurrentPage--;
            await RefreshDataAsync();
        }

        [RelayCommand]
        public async Task GoNext()
        {
            this.CurrentPage++;
            await RefreshDataAsync();
        }

        [RelayCommand]
        public async Task GoPage(object page)
        {
            // The command parameter is unboxed directly, so it must be a boxed int.
            this.CurrentPage = (int)page;
            await RefreshDataAsync();
        }

        [RelayCommand]
        public async Task Refresh()
        {
            await RefreshDataAsync();
        }

        [RelayCommand]
        public async Task GridDoubleClick()
        {
            await Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            await RefreshDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Clearing the text and then reloading shows the unsearched list again.
            SearchQuery = string.Empty;
            await RefreshDataAsync();
        }

        /// <summary>
        /// Starts a reload without awaiting it, so a toggle click returns at once while IsBusy
        /// tracks the load.
        /// </summary>
        partial void OnHasStockChanged(bool oldValue, bool newValue)
        {
            _ = RefreshDataAsync();
        }

        /// <summary>
        /// Each change to this toggle starts a reload in the same way, adding or removing the
        /// demand-based Ids restriction.
        /// </summary>
        partial void OnHasOutstandingOrdersChanged(bool oldValue, bool newValue)
        {
            _ = RefreshDataAsync();
        }
    }
}
