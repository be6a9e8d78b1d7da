/*
 * Runs the client's stock level search view model against the app's inventory service. The test
 * saves documents that leave one handling unit free, one with its stock taken by an open EC, and
 * one moved to another location. It then sets up the ServiceLocator with that inventory service, a
 * dialog stub that records each message and a UI thread helper that runs actions inline, creates
 * the view model and polls IsBusy until loading ends. Only the free unit in location a may appear.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Wpf.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backend.Tests;

/// <summary>The client's stock level search, on the program's inventory service.</summary>
[Collection(AppCollection.Name)]
public class WpfStockLevelSearchTests(AppFixture app) : ServiceTest(app)
{
    /// <summary>The screen's thread is the test's own.</summary>
    private sealed class SameThread : IUIThreadHelper
    {
        /// <summary>
        /// Actions run at once on the calling thread, so the view model's updates are visible to
        /// the test without a dispatcher.
        /// </summary>
        public void RunOnUIThread(Action action) => action();
        public Task RunOnUIThreadAsync(Action action) { action(); return Task.CompletedTask; }
        public Task RunOnUIThreadAsync(Func<Task> asyncAction) => asyncAction();
    }

    private sealed class Messages : IMessageDialogService
    {
        /// <summary>
        /// Every message text is recorded and OK is always returned, so the test can check that
        /// nothing was shown.
        /// </summary>
        public List<string> Shown { get; } = [];
        public MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK,
            MessageDialogIcon icon = MessageDialogIcon.None)
        {
            Shown.Add(messageBoxText);
            return MessageDialogResult.OK;
        }
    }

    /// <summary>
    /// No lot is set on the allocation, unlike the document built in the other service tests.
    /// </summary>
    private async Task<Document> MoveAsync(Guid typeId, Guid statusId, Series series, Product product, Location? origin, Location? destination,
        decimal quantity, HandlingUnit handlingUnit)
    {
        var document = new Document
        {
            DocumentTypeId = typeId, DocumentStatusId = statusId, Series = series, Date = DateTime.Now,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, Product = product, Quantity = quantity,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            Product = product, Quantity = quantity, UOMToMainNumerator = 1, UOMToMainDenominator = 1, OriginLocation = origin,
                            OriginHandlingUnit = handlingUnit, DestinationLocation = destination, DestinationHandlingUnit = handlingUnit
                        }
                    ]
                }
            ]
        };
        await Get<IDocumentService>().SaveDocumentAsync(document);
        return document;
    }

    [Fact]
    public async Task StockLevelSearch_ListsOnlyTheStockLevelsWithStockAvailable()
    {
        var unit = await AddAsync(new UOM { Code = NewCode(), Name = "Unidade", CategoryId = Guid.NewGuid() });
        var product = await AddAsync(new Product { Code = NewCode(), Name = "Tabuleiro", UOMId = unit.Id });
        var (a, b) = (await AddAsync(new Location { Code = NewCode(), Name = "A", TypeId = LocationType.WarehouseId }),
            await AddAsync(new Location { Code = NewCode(), Name = "B", TypeId = LocationType.WarehouseId }));
        var series = await AddAsync(new Series { Code = NewCode() });
        Task<HandlingUnit> NewHandlingUnitAsync() => AddAsync(new HandlingUnit { HandlingUnitIdentifier = NewCode(), SeriesId = series.Id });
        var (free, reserved, gone) = (await NewHandlingUnitAsync(), await NewHandlingUnitAsync(), await NewHandlingUnitAsync());
        await MoveAsync(DocumentType.SIId, DocumentStatus.FinishedId, series, product, null, a, 5, free);
        await MoveAsync(DocumentType.SIId, DocumentStatus.FinishedId, series, product, null, a, 4, reserved);
        // An open EC takes all 4 of the reserved unit out of a with no destination, leaving
        // nothing available there.
        await MoveAsync(DocumentType.ECId, DocumentStatus.OpenId, series, product, a, null, 4, reserved);
        await MoveAsync(DocumentType.SIId, DocumentStatus.FinishedId, series, product, null, a, 3, gone);
        // The gone unit's 3 move to b, so nothing of it remains in a.
        await MoveAsync(DocumentType.MSId, DocumentStatus.FinishedId, series, product, a, b, 3, gone);
        var messages = new Messages();
        // The locator is given only these three services, and it is set up before the view model
        // is created.
        ServiceLocator.Initialize(new ServiceCollection()
            .AddSingleton(Get<IInventoryService>())
            .AddSingleton<IMessageDialogService>(messages)
            .AddSingleton<IUIThreadHelper>(new SameThread())
            .BuildServiceProvider());

        var viewModel = new StockLevelSearchViewModel(new InventoryFilter { ProductIds = [product.Id!.Value], LocationIds = [a.Id!.Value] });
        // Polls every 20 ms for at most about 10 seconds; after that the assertions run on
        // whatever has loaded.
        for (var waited = 0; viewModel.IsBusy && waited < 10_000; waited += 20)
            await Task.Delay(20);

        // No message may have been shown during the load.
        Assert.Empty(messages.Shown);
        var level = Assert.Single(viewModel.StockLevels);
        // Only the free unit remains, with 5 both in quantity and available.
        Assert.Equal((free.Id, 5m, 5m), (level.HandlingUnit!.Id, level.Quantity, level.Available));
    }
}
