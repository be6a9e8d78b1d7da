using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>What a product's open orders ask for (in its unit), against its stock where production puts it.</summary>
public record ProductionRequirement(Product Product, DateTime? PromisedDeliveryDate, decimal Demand, decimal Stock)
{
    /// <summary>
    /// Never negative: a demand of 120 against a stock of 80 leaves 40 missing, and a stock of 150
    /// leaves 0 rather than -30.
    /// </summary>
    public decimal Missing => Math.Max(0, Demand - Stock);
}

/// <summary>
/// What production has still to make: the outstanding demand of confirmed customer orders from today on (of the egg
/// production system, when given), product by product, against the stock in the location production puts them.
/// </summary>
public partial class ProductionRequirementsOverviewViewModel : ObservableObject
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    private readonly IInventoryService _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

    public ObservableCollection<ProductionRequirement> Items { get; } = [];

    [ObservableProperty]
    private bool isBusy;

    public ProductionRequirementsOverviewViewModel(Guid locationId, Guid? eggProductionSystemId)
    {
        // The load is fire-and-forget. RefreshAsync catches and shows its own errors, so nothing
        // escapes the discarded task.
        _ = RefreshAsync(locationId, eggProductionSystemId);
    }

    private async Task RefreshAsync(Guid locationId, Guid? eggProductionSystemId)
    {
        IsBusy = true;
        try
        {
            // Entries are grouped by product Id, so several orders for the same product add up
            // into one row.
            var demand = (await _documentService.GetOutstandingOrderDemandAsync(DateTime.Today, eggProductionSystemId))
                .OfType<OutstandingOrderDemandEntry>()
                .GroupBy(e => e.Product!.Id!.Value)
                .ToList();
            var stock = await _inventoryService.GetCurrentStockForProductsAsync(new InventoryFilter
            {
                ProductIds = demand.Select(g => g.Key).ToList(),
                LocationIds = [locationId]
            });
            var items = demand
                .Select(g => new ProductionRequirement(
                    g.First().Product!,
                    g.Min(e => e.PromisedDeliveryDate),
                    g.Sum(e => e.TotalQuantity * (e.Product!.ProductUoms.FirstOrDefault(u => u.UOMId == e.Uom?.Id)?.ToBaseFactor ?? 1)),
                    stock.GetValueOrDefault(g.Key)))
                .OrderBy(r => r.PromisedDeliveryDate)
                .ThenBy(r => r.Product.Name)
                .ToList();
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Items.Clear();
                foreach (var item in items)
                    Items.Add(item);
            });
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro ao carregar necessidades de produção: {ex.Message}", "Erro interno");
        }
        finally
        {
            IsBusy = false;
        }
    }
}
