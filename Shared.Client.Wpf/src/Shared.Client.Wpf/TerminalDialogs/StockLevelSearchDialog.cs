/*
 * Works as a thin view over StockLevelSearchViewModel. The grid binds to StockLevels and, two-way,
 * to SelectedItem. Double-click and confirm run the view model's commands, and the view model
 * decides when to close by raising RequestClose. The dialog then sets Result and DialogResult from
 * the values it receives.
 */
using System.Windows.Data;
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>Picks a stock level with stock available for the filter (<see cref="StockLevelSearchViewModel"/>); <see cref="Result"/>.</summary>
public class StockLevelSearchDialog : TerminalDialog
{
    public StockLevel? Result { get; private set; }

    public StockLevelSearchDialog(InventoryFilter filter)
    {
        var viewModel = new StockLevelSearchViewModel(filter);
        // BeginInvoke queues the close on the dispatcher, so the view model may raise RequestClose
        // from any thread. IsVisible skips DialogResult when the window has already closed.
        viewModel.RequestClose += (confirmed, stockLevel) => Dispatcher.BeginInvoke(() =>
        {
            // A close that is not confirmed clears Result, even if a stock level is passed.
            Result = confirmed ? stockLevel : null;
            if (IsVisible)
                DialogResult = confirmed;
        });
        DataContext = viewModel;

        var grid = CreateGrid(("Produto", "Product.Name"), ("Local", "Location.Name"), ("Volume", "HandlingUnit.HandlingUnitIdentifier"),
            ("Lote", "Lot.Code"), ("Produtor", "Lot.EggProducerCode"), ("Postura", "LayDate"), ("Produção", "ProductionDate"),
            ("Validade", "BestBeforeDate"), ("Quantidade", "Quantity"), ("Disponível", "Available"));
        grid.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, nameof(StockLevelSearchViewModel.StockLevels));
        grid.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty,
            new Binding(nameof(StockLevelSearchViewModel.SelectedItem)) { Mode = BindingMode.TwoWay });
        grid.MouseDoubleClick += (_, _) =>
        {
            // A double-click with no row selected does nothing.
            if (viewModel.SelectedItem != null)
                viewModel.GridDoubleClickCommand.Execute(viewModel.SelectedItem);
        };
        SetBody("Stock disponível", grid, () => viewModel.ConfirmCommand.Execute(null));
    }
}
