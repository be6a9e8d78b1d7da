/*
 * Edits one product of a production run. The user chooses a graded-egg product through
 * ProductSearchDialog, then a packaging and a bill of materials from that product, then lane
 * checkboxes. The lanes offered are the distinct lanes of all supply lane groups, and those in
 * previousLanes are disabled. Confirming checks each choice in turn. It then writes packaging, BOM
 * and lanes into the model passed in, which becomes Result, and records the Start checkbox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// A product of the production run: the graded egg product, its packaging and bill of materials, and the lanes it is
/// packed on (those of the lane groups that supplies feed, less the lanes other products hold). <see cref="Result"/> is
/// the product filled in; <see cref="Start"/> says whether to start producing it.
/// </summary>
public class ProductionProductDetailDialog : TerminalDialog
{
    public ProductionRunProductModel? Result { get; private set; }
    public bool Start { get; private set; }

    public ProductionProductDetailDialog(EggGrader eggGrader, List<LaneGroup> supplyChannels, List<int> previousLanes,
        List<Guid> previousProductIds, ProductionRunProductModel productionRunProduct)
    {
        // This is the product the row had when the dialog opened. Picking it again is allowed even
        // though it is in previousProductIds.
        var productId = productionRunProduct.Product?.Id;
        var product = new TextBlock { Text = productionRunProduct.Product?.Name ?? "(nenhum)", Margin = new Thickness(0, 4, 0, 4) };
        var packaging = new ComboBox { DisplayMemberPath = nameof(ProductPackaging.Name) };
        var bom = new ComboBox { DisplayMemberPath = nameof(ProductBOM.Name) };
        var error = new TextBlock { Foreground = Brushes.Red };

        void ShowChoices(Product? chosen)
        {
            packaging.ItemsSource = chosen?.ProductPackagings;
            // Packaging stays unselected unless the model's packaging belongs to the shown
            // product. The BOM falls back to the product's first one. For example, a newly picked
            // product with BOMs A and B preselects A.
            packaging.SelectedItem = chosen?.ProductPackagings.FirstOrDefault(p => p.Id == productionRunProduct.ProductPackaging?.Id);
            bom.ItemsSource = chosen?.BOMs;
            bom.SelectedItem = chosen?.BOMs.FirstOrDefault(b => b.Id == productionRunProduct.BOM?.Id) ?? chosen?.BOMs.FirstOrDefault();
        }

        async Task LoadProductAsync(Guid id)
        {
            try
            {
                var chosen = await ServiceLocator.GetRequiredService<IProductService>()
                    .FindByIdAsync(id, [nameof(Product.ProductPackagings), nameof(Product.BOMs)]);
                ShowChoices(chosen);
            }
            catch (Exception ex)
            {
                ServiceLocator.GetRequiredService<IMessageDialogService>().ShowError($"Erro ao carregar o produto: {ex.Message}", "Erro interno");
            }
        }

        var searchProduct = new Button { Content = "Escolher produto…", HorizontalAlignment = HorizontalAlignment.Left };
        searchProduct.Click += async (_, _) =>
        {
            var dialog = new ProductSearchDialog(new ProductFilter { ProductTypeIds = [ProductType.GradedEggId] });
            if (dialog.ShowDialog() != true || dialog.Result is null)
                return;
            // If previousProductIds holds X and X is not this row's own product, picking X only
            // shows the error and changes nothing.
            if (dialog.Result.Id != productId && previousProductIds.Contains(dialog.Result.Id!.Value))
            {
                error.Text = "Produto já em produção";
                return;
            }
            error.Text = string.Empty;
            // The product is written to the model as soon as it is picked, so it stays there even
            // if the dialog is then cancelled.
            productionRunProduct.Product = dialog.Result;
            product.Text = dialog.Result.Name;
            await LoadProductAsync(dialog.Result.Id!.Value);
        };
        // Only a model that already has a product loads its choices on open. Otherwise both combo
        // boxes stay empty until a product is picked.
        if (productId != null)
            Loaded += async (_, _) => await LoadProductAsync(productId.Value);

        var lanes = new WrapPanel();
        // Lane groups with lanes {3,1} and {1,2} give one box each for 1, 2 and 3, in that order.
        foreach (var lane in supplyChannels.SelectMany(g => g.Lanes).Distinct().Order())
            lanes.Children.Add(new CheckBox
            {
                Content = $"Linha {lane}", Tag = lane, IsChecked = productionRunProduct.Lanes.Contains(lane),
                IsEnabled = !previousLanes.Contains(lane), Margin = new Thickness(0, 0, 12, 0)
            });
        var start = new CheckBox { Content = "Iniciar produção", Margin = new Thickness(0, 8, 0, 0) };

        var body = new StackPanel { MinWidth = 400 };
        foreach (var (label, input) in new (string, UIElement)[] { ("Produto", product), ("", searchProduct), ("Embalagem", packaging), ("Lista de materiais", bom), ($"Linhas ({eggGrader.Name})", lanes), ("", start) })
        {
            body.Children.Add(new TextBlock { Text = label });
            body.Children.Add(input);
        }
        body.Children.Add(error);

        SetBody("Produto em produção", body, () =>
        {
            // Tag holds the lane number set when the boxes were built.
            var selectedLanes = lanes.Children.OfType<CheckBox>().Where(c => c.IsChecked == true).Select(c => (int)c.Tag).ToList();
            if (productionRunProduct.Product is null)
                error.Text = "Escolha o produto";
            else if (packaging.SelectedItem is not ProductPackaging selectedPackaging)
                error.Text = "Escolha a embalagem";
            else if (bom.SelectedItem is not ProductBOM selectedBom)
                error.Text = "Escolha a lista de materiais";
            else if (selectedLanes.Count == 0)
                error.Text = "Escolha as linhas";
            else
            {
                productionRunProduct.ProductPackaging = selectedPackaging;
                productionRunProduct.BOM = selectedBom;
                // The model's lane collection is cleared and refilled rather than replaced, so the
                // instance it already holds keeps the new lanes.
                productionRunProduct.Lanes.Clear();
                foreach (var lane in selectedLanes)
                    productionRunProduct.Lanes.Add(lane);
                Result = productionRunProduct;
                Start = start.IsChecked == true;
                DialogResult = true;
            }
        });
    }
}
