using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Picks one of the boxes given (<see cref="Result"/>); confirming with none picked leaves <see cref="Result"/> empty
/// (the caller then makes a box of its own).
/// </summary>
public class ProductionRunBoxSearchDialog : TerminalDialog
{
    public ProductionRunBox? Result { get; private set; }

    public ProductionRunBoxSearchDialog(List<ProductionRunBoxModel> productionRunBoxes)
    {
        var grid = CreateGrid(("Caixa", nameof(ProductionRunBox.BoxCode)), ("Etiquetada", nameof(ProductionRunBox.LabeledAt)));
        // The models are turned into entities, because the columns bind to ProductionRunBox
        // members. They are listed by LabeledAt, earliest first.
        grid.ItemsSource = productionRunBoxes.Select(b => b.GetEntity()).OrderBy(b => b.LabeledAt).ToList();

        void Confirm()
        {
            // Null when no row is selected. The dialog still closes as confirmed, and the caller
            // takes an empty Result to mean it should create a box itself.
            Result = grid.SelectedItem as ProductionRunBox;
            DialogResult = true;
        }
        grid.MouseDoubleClick += (_, _) => Confirm();
        SetBody("Caixas por confirmar", grid, Confirm);
    }
}
