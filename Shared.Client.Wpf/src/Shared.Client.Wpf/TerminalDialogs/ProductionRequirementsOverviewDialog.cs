/*
 * Shows a read-only grid bound to the view model's Items, and the confirm action simply closes
 * with true. The columns bind by path, so "Product.Name" reads the name of each row's product.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>Shows the production requirements (<see cref="ProductionRequirementsOverviewViewModel"/>).</summary>
public class ProductionRequirementsOverviewDialog : TerminalDialog
{
    public ProductionRequirementsOverviewDialog(ProductionRequirementsOverviewViewModel viewModel)
    {
        DataContext = viewModel;
        var grid = CreateGrid(("Produto", "Product.Name"), ("Entrega", "PromisedDeliveryDate"), ("Encomendado", "Demand"),
            ("Stock", "Stock"), ("Em falta", "Missing"));
        grid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(ProductionRequirementsOverviewViewModel.Items)));
        SetBody("Necessidades de produção", grid, () => DialogResult = true);
    }
}
