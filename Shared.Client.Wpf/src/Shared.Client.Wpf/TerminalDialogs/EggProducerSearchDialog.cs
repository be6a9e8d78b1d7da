/*
 * Lists egg producers in a grid and returns the one picked. The list is filtered by production
 * system when an id is given. Double-click and the confirm action both go through Confirm, which
 * does nothing while no row is selected.
 */
using System.Windows.Controls;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>Picks an egg producer (of the production system, when given); <see cref="Result"/> is the one picked.</summary>
public class EggProducerSearchDialog : TerminalDialog
{
    public EggProducer? Result { get; private set; }

    public EggProducerSearchDialog(Guid? eggProductionSystemId)
    {
        // The columns bind by property path, so the last two show the Name of the related location
        // and production system.
        var grid = CreateGrid(("Código", nameof(EggProducer.Code)), ("Fornecedor", nameof(EggProducer.SupplierName)),
            ("Local", $"{nameof(EggProducer.Location)}.Name"), ("Modo de produção", $"{nameof(EggProducer.EggProductionSystem)}.Name"));
        Loaded += async (_, _) =>
        {
            try
            {
                // If loading fails, a message dialog shows the error and the grid stays empty.
                grid.ItemsSource = await ServiceLocator.GetRequiredService<IEggProducerService>()
                    .GetAllAsync(new EggProducerFilter { EggProductionSystemId = eggProductionSystemId });
            }
            catch (Exception ex)
            {
                ServiceLocator.GetRequiredService<IMessageDialogService>().ShowError($"Erro ao carregar produtores: {ex.Message}", "Erro interno");
            }
        };

        void Confirm()
        {
            if (grid.SelectedItem is not EggProducer eggProducer)
                return;
            Result = eggProducer;
            DialogResult = true;
        }
        grid.MouseDoubleClick += (_, _) => Confirm();
        SetBody("Produtores de ovos", grid, Confirm);
    }
}
