/*
 * Unit tests on the in-memory ProductionRunModel built from plain entities, with no services or
 * database. A six-track run with three lane groups is the common fixture. Supplies, batches,
 * products and boxes are set on the entity before wrapping, then changed through the models to
 * check that derived lists, counts and flags follow. The tests cover product state events reaching
 * the run, the choice of the first waiting supply by batch, scope and sort order, the grouping of
 * batches and supply channels by lane group, and output flags from boxes and byproducts.
 */
using Shared.Common.Entities;
using Shared.Common.Models;

namespace Backend.Tests;

public class ProductionModelTests
{
    private static readonly ProductionRunSupplyStatus Active = new() { Id = Guid.NewGuid(), Code = ProductionRunSupplyStatus.Active };
    private static readonly ProductionRunSupplyStatus Waiting = new() { Id = Guid.NewGuid(), Code = ProductionRunSupplyStatus.Waiting };
    private static readonly EggProductionSystem Organic = new() { Id = Guid.NewGuid(), Code = 0 };
    private static readonly EggProductionSystem FreeRange = new() { Id = Guid.NewGuid(), Code = 2 };

    // A grader of 6 tracks in three lane groups: tracks 1,2 feed lanes 1-4, tracks 3,4 lanes 5-8, tracks 5,6 lanes 9-12.
    private static ProductionRun Run() => new()
    {
        EggGrader = new EggGrader { NumTracks = 6, TrackGroupLaneMappingStr = "1,2:1-4;3,4:5-8;5,6:9-12" }
    };

    /// <summary>
    /// isNext selects FreeRange, and every other supply gets Organic, so next-system queries see
    /// only FreeRange. A batchId adds one supply batch linking the supply to that batch.
    /// </summary>
    private static ProductionRunSupply Supply(string tracks, ProductionRunSupplyStatus status, int sortOrder = 0, bool isNext = false,
        string producer = "0PT001", Guid? batchId = null) => new()
    {
        Id = Guid.NewGuid(), TracksStr = tracks, ProductionRunSupplyStatus = status, SortOrder = sortOrder, IsNext = isNext,
        EggProducerCode = producer, EggProductionSystem = isNext ? FreeRange : Organic,
        ProductionRunSupplyBatches = batchId is null ? [] : [new() { ProductionBatchId = batchId }]
    };

    [Fact]
    public void ActiveProducts_AreTheUnfinishedOnes_AndTheChangesOfEveryProductReachTheRun()
    {
        var entity = Run();
        entity.ProductionRunProducts = [new() { ProductionState = new() { Code = ProductionState.Draft } }];
        var run = new ProductionRunModel(entity);
        var changed = new List<(object?, string?)>();
        // Records the sender and the property name of each change that bubbles up from a product.
        run.ProductionRunProductPropertyChanged += (sender, e) => changed.Add((sender, e.PropertyName));
        var draft = run.ProductionRunProducts.Single();
        // Added after the model was built, so the run also has to track products added later.
        var added = new ProductionRunProductModel(new ProductionRunProduct(), run);
        run.ProductionRunProducts.Add(added);

        // Finishing draft raises IsActive. The added product has no state at all, yet counts as
        // active.
        draft.ProductionState = new() { Code = ProductionRunProductModel.FinishedStateCode };
        added.HasReplenishments = true;

        Assert.Equal([added], run.ActiveProductionRunProducts);
        Assert.Contains((draft, nameof(ProductionRunProductModel.IsActive)), changed);
        Assert.Contains((added, nameof(ProductionRunProductModel.HasReplenishments)), changed);
    }

    [Fact]
    public void FirstWaitingSupply_IsOneOfTheCurrentBatchBeforeThoseQueuedForTheNext_InTheirOrder_WithinTheScope_AndAProductsSupplyAnActiveOne()
    {
        var entity = Run();
        // Indexes 0 to 4: active on track 1 (order 9); next-queued on track 2 (0); waiting on
        // track 1 (2); waiting on track 2 (1); waiting on track 3 (0).
        entity.ProductionRunSupplies =
        [
            Supply("1", Active, sortOrder: 9), Supply("2", Waiting, sortOrder: 0, isNext: true), Supply("1", Waiting, sortOrder: 2),
            Supply("2", Waiting, sortOrder: 1), Supply("3", Waiting, sortOrder: 0)
        ];
        var run = new ProductionRunModel(entity);
        var supplies = run.ProductionRunSupplies;
        var firstGroup = run.GetLaneGroupsForTracks([1]);

        // In the lane group of tracks 1-2, the waiting supplies not queued for next are [2] (order
        // 2) and [3] (order 1), so [3] wins.
        Assert.Same(supplies[3], run.GetFirstWaitingSupplyForScope(firstGroup));
        // With no scope, [4] (order 0) beats [3]. [1] also has order 0 but is queued for next, so
        // it is skipped.
        Assert.Same(supplies[4], run.GetFirstWaitingSupply());
        // Lane 2 lies in the group of tracks 1-2, whose active supply is [0].
        Assert.Same(supplies[0], run.GetSupplyForProduct(new ProductionRunProductModel(new ProductionRunProduct { LanesStr = "2" }, run)));

        // With orders tied at 5, the earlier supply in the list, [2], is chosen.
        supplies[2].SortOrder = supplies[3].SortOrder = 5;
        Assert.Same(supplies[2], run.GetFirstWaitingSupplyForScope(firstGroup));
        // With both made active, only the next-queued [1] is left in the scope, so it is returned.
        supplies[2].ProductionRunSupplyStatus = supplies[3].ProductionRunSupplyStatus = Active;
        Assert.Same(supplies[1], run.GetFirstWaitingSupplyForScope(firstGroup));
    }

    [Fact]
    public void BatchGroupings_NextProductionSystems_AndSupplyChannels_AreThoseOfTheScope()
    {
        var firstBatch = new ProductionBatch { Id = Guid.NewGuid(), EggProductionSystem = Organic, EggProducerCode = "0PT001", LayDate = new DateTime(2026, 3, 2) };
        var secondBatch = new ProductionBatch { Id = Guid.NewGuid(), EggProductionSystem = Organic, EggProducerCode = "0PT002" };
        var finishedBatch = new ProductionBatch { Id = Guid.NewGuid(), EggProductionSystem = Organic, EggProducerCode = "0PT003", EndDateTime = DateTime.Now };
        var entity = Run();
        entity.ProductionBatches = [firstBatch, secondBatch, finishedBatch];
        entity.ProductionRunSupplies =
        [
            Supply("1,2", Active, batchId: firstBatch.Id), Supply("1", Active, producer: "0PT003", batchId: finishedBatch.Id),
            Supply("1", Waiting, isNext: true, producer: "0PT009"), Supply("3", Active, producer: "0PT002", batchId: secondBatch.Id)
        ];
        var run = new ProductionRunModel(entity);
        var firstGroup = run.GetLaneGroupsForTracks([2]);

        // Tracks 1-2 have active supplies of firstBatch and finishedBatch. The finished one has an
        // EndDateTime, so one grouping remains, and its 0 matches Organic's Code.
        Assert.Equal([new ProductionBatchGrouping(0, new DateTime(2026, 3, 2), "0PT001")], run.GetCurrentBatchGroupingsForScope(firstGroup));
        // The only next-queued supply is on track 1, so FreeRange is the scope's only next system.
        Assert.Equal([FreeRange], run.GetNextEggProductionSystemsForScope(firstGroup));
        // The group of tracks 3-4 has no next-queued supply.
        Assert.Empty(run.GetNextEggProductionSystemsForScope(run.GetLaneGroupsForTracks([3])));
        // Only the groups that have supplies become channels; tracks 5-6 have none and are left
        // out.
        Assert.Equal([[1, 2], [3, 4]], run.GetSupplyChannels().Select(g => g.Tracks));
        // Tracks 2 and 3 reach firstBatch and secondBatch; finishedBatch is excluded because it
        // has ended.
        Assert.Equal([firstBatch.Id, secondBatch.Id], run.GetActiveProductionBatchesForTracks([2, 3]).Select(b => b.Id));
    }

    [Fact]
    public void ProductBatch_CountsLabeledAndConfirmedBoxes_AndABatchHasOutputFromItsBoxesOrByproducts()
    {
        var batchId = Guid.NewGuid();
        var otherBatchId = Guid.NewGuid();
        var entity = Run();
        entity.ProductionBatches = [new() { Id = batchId }, new() { Id = otherBatchId }];
        entity.ProductionRunProducts =
        [
            new()
            {
                ProductionRunProductBatches =
                [
                    new() { ProductionBatchId = batchId, ProductionRunBoxes = [new() { IsConfirmed = true }, new(), new()] },
                    new() { ProductionBatchId = otherBatchId }
                ]
            }
        ];
        var run = new ProductionRunModel(entity);
        var batch = run.ProductionBatches[0];
        var other = run.ProductionBatches[1];
        var productBatch = Assert.Single(batch.ProductionRunProductBatches);

        // One of the three boxes is confirmed, so the counts are 1 confirmed and 3 reported.
        Assert.Equal((1m, 3m), (productBatch.Quantity, productBatch.ReportedQuantity));
        Assert.Same(batch, productBatch.ProductionBatch);
        Assert.True(batch.HasAnyProductionRunProductBatchWithOutput);
        // The other batch has a product batch with no boxes and no supply batch yet, so neither
        // flag is set.
        Assert.False(other.HasAnyProductionRunProductBatchWithOutput || other.HasAnyProductionRunSupplyBatchWithOutput);

        // A supply model linked to the other batch is added after construction; the cracked
        // quantity of 12 on it then counts as output.
        run.ProductionRunSupplies.Add(new ProductionRunSupplyModel(Supply("1", Active, batchId: otherBatchId), run));
        run.ProductionRunSupplies[0].ProductionRunSupplyBatches[0].CrackedQuantity = 12;
        Assert.True(other.HasAnyProductionRunSupplyBatchWithOutput);
    }
}
