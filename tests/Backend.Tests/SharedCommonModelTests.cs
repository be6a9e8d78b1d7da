/*
 * Checks the production run models in memory, with no database. It covers how a supply model
 * parses and rewrites its track list, which supplies count as active, which batch is a supply's
 * current one, and that adding or removing a model changes the wrapped entity's collection.
 */
using Shared.Common.Entities;
using Shared.Common.Models;

namespace Backend.Tests;

public class SharedCommonModelTests
{
    /// <summary>
    /// Status objects built in memory with only an id and a code, shared by all tests and never
    /// changed by them.
    /// </summary>
    private static readonly ProductionRunSupplyStatus Active = new() { Id = Guid.NewGuid(), Code = ProductionRunSupplyStatus.Active };
    private static readonly ProductionRunSupplyStatus Waiting = new() { Id = Guid.NewGuid(), Code = ProductionRunSupplyStatus.Waiting };

    [Fact]
    public void Tracks_AreReadFromTracksStrAndWrittenBackSorted()
    {
        // Blank entries, the non-number and the repeated 3 are dropped, and what is left is
        // sorted.
        var supply = new ProductionRunSupply { TracksStr = " 3, 1,x,3,," };
        // A supply model needs a run model as parent; an empty one is enough here.
        var model = new ProductionRunSupplyModel(supply, new ProductionRunModel());

        Assert.Equal([1, 3], model.Tracks);

        // Tracks is live: adding to it writes TracksStr back sorted at once.
        model.Tracks.Add(2);

        Assert.Equal("1,2,3", supply.TracksStr);
        Assert.Equal("Pistas 1, 2, 3", model.ScopeGroupLabel);
    }

    [Fact]
    public void ActiveSupplies_FollowTheSupplyStatusAndIsNext()
    {
        var run = new ProductionRunModel(new ProductionRun { ProductionRunSupplies = [new() { ProductionRunSupplyStatus = Waiting }] });
        var supply = run.ProductionRunSupplies.Single();

        Assert.Empty(run.ActiveProductionRunSupplies);

        // Changing the status on the model alone puts the supply into the active list.
        supply.ProductionRunSupplyStatus = Active;
        Assert.Equal([supply], run.ActiveProductionRunSupplies);

        // A supply marked as next leaves the active list even while its status is Active.
        supply.IsNext = true;
        Assert.Empty(run.ActiveProductionRunSupplies);
    }

    [Fact]
    public void CurrentBatch_IsTheActiveBatchThatHoldsTheSupply()
    {
        Guid supplyId = Guid.NewGuid(), finishedId = Guid.NewGuid(), openId = Guid.NewGuid();
        // One batch is finished (it has an EndDateTime), the other is open, and the supply is
        // linked to both.
        var entity = new ProductionRun
        {
            ProductionBatches =
            [
                new() { Id = finishedId, EndDateTime = DateTime.Today },
                new() { Id = openId }
            ],
            ProductionRunSupplies =
            [
                new()
                {
                    Id = supplyId, ProductionRunSupplyStatus = Active,
                    ProductionRunSupplyBatches =
                    [
                        new() { ProductionRunSupplyId = supplyId, ProductionBatchId = finishedId },
                        new() { ProductionRunSupplyId = supplyId, ProductionBatchId = openId }
                    ]
                }
            ]
        };
        var run = new ProductionRunModel(entity);
        var supply = run.ProductionRunSupplies.Single();

        // Only the batch without an end time counts as active, and it is the supply's current and
        // active batch.
        Assert.Equal([openId], run.ActiveProductionBatches.Select(b => b.Id!.Value));
        Assert.Equal(openId, supply.CurrentProductionBatch!.Id);
        Assert.Equal(openId, supply.ActiveProductionBatch!.Id);
    }

    [Fact]
    public void ModelsAddedToTheRun_AreAddedToItsEntity()
    {
        var entity = new ProductionRun();
        var run = new ProductionRunModel(entity);
        var supply = new ProductionRunSupplyModel(new ProductionRunSupply { ProductionRunSupplyStatus = Waiting }, run);

        run.ProductionRunSupplies.Add(supply);
        // Adding through the model puts the very same entity object into the run entity's
        // collection.
        Assert.Same(supply.GetEntity(), Assert.Single(entity.ProductionRunSupplies));

        run.ProductionRunSupplies.Remove(supply);
        Assert.Empty(entity.ProductionRunSupplies);
    }
}
