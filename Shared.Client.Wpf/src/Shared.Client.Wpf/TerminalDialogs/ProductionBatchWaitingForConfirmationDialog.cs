/*
 * Closes itself with true once the batch's FinishedGoodsConfirmed flag is set. It checks once on
 * load and again on every entity-changed event for this production run. The event registration
 * lives from construction until the window closes.
 */
using System.Windows;
using System.Windows.Controls;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Waits while the production batch's finished products are confirmed (at the confirmation screen): closes with a
/// result of true once they are; Cancelar stops waiting.
/// </summary>
public class ProductionBatchWaitingForConfirmationDialog : TerminalDialog
{
    public ProductionBatchWaitingForConfirmationDialog(Guid productionRunId, Guid productionBatchId)
    {
        Title = "Lote de produção";
        var cancel = new Button { Content = "Cancelar", IsCancel = true, MinWidth = 140, Margin = new Thickness(8), HorizontalAlignment = HorizontalAlignment.Right };
        var body = new StackPanel { Margin = new Thickness(12) };
        body.Children.Add(new TextBlock { Text = "A aguardar a confirmação dos produtos acabados do lote de produção…", Margin = new Thickness(8) });
        body.Children.Add(cancel);
        Content = body;

        async Task CheckAsync()
        {
            var productionRun = await ServiceLocator.GetRequiredService<IProductionRunService>()
                .FindByIdAsync(productionRunId, [nameof(ProductionRun.ProductionBatches)]);
            // A missing run or batch, or a flag that is still false, leaves the dialog open until
            // the next event for the run.
            if (productionRun?.ProductionBatches.FirstOrDefault(b => b.Id == productionBatchId)?.FinishedGoodsConfirmed == true)
                await Dispatcher.InvokeAsync(() =>
                {
                    if (IsVisible)
                        DialogResult = true;
                });
        }

        var registration = ServiceLocator.GetRequiredService<IEntityEventStore>().RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt =>
        {
            if (evt.EntityId == productionRunId)
                _ = CheckAsync();
        });
        Loaded += (_, _) => _ = CheckAsync();
        // Disposing the registration stops events from reaching the dialog once it has closed.
        Closed += (_, _) => registration.Dispose();
    }
}
