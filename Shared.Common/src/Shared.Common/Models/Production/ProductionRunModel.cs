using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionRunModel : BaseEntityModel<ProductionRun>
{
    public ObservableCollection<ProductionBatchModel> ProductionBatches { get; } = [];
    public ObservableCollection<ProductionRunSupplyModel> ProductionRunSupplies { get; } = [];
    public ObservableCollection<ProductionBatchModel> ActiveProductionBatches { get; } = [];
    public ObservableCollection<ProductionRunSupplyModel> ActiveProductionRunSupplies { get; } = [];
    public ObservableCollection<ProductionRunProductModel> ProductionRunProducts { get; } = [];

    public ProductionRunModel() : this(new ProductionRun())
    {
    }

    public ProductionRunModel(ProductionRun productionRun) : base(productionRun)
    {
        // Track and Forward only hook items added after they run, so they must come before the
        // collections are filled below.
        Track(ProductionBatches, ActiveProductionBatches, b => b.IsActive);
        Track(ProductionRunSupplies, ActiveProductionRunSupplies, s => s.IsActive);
        Track(ProductionRunProducts, ActiveProductionRunProducts, p => p.IsActive);
        Forward(ProductionRunProducts, (sender, e) => ProductionRunProductPropertyChanged?.Invoke(sender, e));
        Forward(ProductionRunSupplies, (sender, e) => ProductionRunSupplyPropertyChanged?.Invoke(sender, e));

        SyncCollection(productionRun.ProductionBatches, ProductionBatches, e => new ProductionBatchModel(e, this));
        SyncCollection(productionRun.ProductionRunSupplies, ProductionRunSupplies, e => new ProductionRunSupplyModel(e, this));
        SyncCollection(productionRun.ProductionRunProducts, ProductionRunProducts, e => new ProductionRunProductModel(e, this));
        // Wrapped once here. Setting EggGrader later replaces the model but leaves the entity's
        // grader as it is.
        _eggGrader = productionRun.EggGrader is null ? null : new EggGraderModel(productionRun.EggGrader);
    }

    private EggGraderModel? _eggGrader;
    public EggGraderModel? EggGrader
    {
        get => _eggGrader;
        set => SetProperty(ref _eggGrader, value);
    }

    public DateTime Date => _entity.Date;
    public Guid? EggGraderId => _entity.EggGraderId;
    public Location? PackingCenterLocation => _entity.PackingCenterLocation;
    public Location? OriginLocation => _entity.OriginLocation;

    public ProductionRunStatus? ProductionRunStatus
    {
        get => _entity.ProductionRunStatus;
        set
        {
            SetProperty(_entity.ProductionRunStatus, value, _entity, (u, n) => u.ProductionRunStatus = n);
            // The id is kept in step with the navigation, also when the status is cleared to null.
            _entity.ProductionRunStatusId = value?.Id;
        }
    }

    /// <summary>The lane groups of the grader: each can run a production batch of its own.</summary>
    public List<LaneGroup> LaneGroups => EggGrader?.LaneGroups ?? [];

    /// <summary>
    /// At least 1, even with no grader or no lane groups. For example, 3 groups give 3.
    /// </summary>
    public int MaxConcurrentBatches => Math.Max(1, LaneGroups.Count);

    /// <summary>
    /// A group matches when it shares any track with the given ones. A track that lies in several
    /// groups returns each of them.
    /// </summary>
    public List<LaneGroup> GetLaneGroupsForTracks(IEnumerable<int> tracks) =>
        LaneGroups.Where(g => g.Tracks.Intersect(tracks).Any()).ToList();

    public List<LaneGroup> GetLaneGroupsForLanes(IEnumerable<int> lanes) =>
        LaneGroups.Where(g => g.Lanes.Intersect(lanes).Any()).ToList();

    /// <summary>The supplies that feed the tracks of the scope.</summary>
    public IEnumerable<ProductionRunSupplyModel> SuppliesInScope(List<LaneGroup> laneGroups)
    {
        // An empty scope gives no tracks and so no supplies.
        var tracks = laneGroups.SelectMany(g => g.Tracks).ToHashSet();
        return ProductionRunSupplies.Where(s => s.Tracks.Any(tracks.Contains));
    }

    /// <summary>The supplies that feed the given lanes.</summary>
    public IEnumerable<ProductionRunSupplyModel> GetCurrentSuppliesForLanes(IEnumerable<int> lanes) =>
        SuppliesInScope(GetLaneGroupsForLanes(lanes));

    /// <summary>The active production batch that supplies of the scope feed.</summary>
    public ProductionBatchModel? GetCurrentBatchForScope(List<LaneGroup> laneGroups)
    {
        var supplyIds = SuppliesInScope(laneGroups).Select(s => s.Id).ToHashSet();
        // Supplies are matched by id. The first matching batch in ActiveProductionBatches order
        // wins.
        return ActiveProductionBatches.FirstOrDefault(b => b.ProductionRunSupplyBatches.Any(sb => supplyIds.Contains(sb.ProductionRunSupplyId)));
    }

    /// <summary>
    /// Records compare by value, so batches with the same system code, lay date (time included) and
    /// producer collapse into one.
    /// </summary>
    public List<ProductionBatchGrouping> GetCurrentProductionBatchGroupings() =>
        ActiveProductionBatches
            .Select(Grouping)
            .Distinct()
            .ToList();

    /// <summary>
    /// Label of the group of supplies that feed the given tracks (e.g. "Pistas 1, 2").
    /// </summary>
    public string GetScopeGroupLabelForTracks(IEnumerable<int> tracks)
    {
        // Duplicates and input order don't matter: tracks 2, 1, 2 give "Pistas 1, 2", and no
        // tracks give "Sem pistas".
        var sorted = tracks.Distinct().Order().ToList();
        return sorted.Count switch
        {
            0 => "Sem pistas",
            1 => $"Pista {sorted[0]}",
            _ => $"Pistas {string.Join(", ", sorted)}"
        };
    }

    // Keeps "active" following the items of "all" whose isActive holds, as items come, go or change.
    private static void Track<T>(ObservableCollection<T> all, ObservableCollection<T> active, Func<T, bool> isActive)
        where T : INotifyPropertyChanged
    {
        // Removes first, then appends the newly active items at the end, so "active" does not keep
        // the order of "all".
        void Refresh()
        {
            var current = all.Where(isActive).ToList();
            foreach (var item in active.Except(current).ToList())
                active.Remove(item);
            foreach (var item in current.Except(active).ToList())
                active.Add(item);
        }

        void OnItemChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means every property changed.
            if (e.PropertyName is "IsActive" or null or "")
                Refresh();
        }

        all.CollectionChanged += (_, e) =>
        {
            foreach (T item in e.OldItems ?? Array.Empty<T>())
                item.PropertyChanged -= OnItemChanged;
            foreach (T item in e.NewItems ?? Array.Empty<T>())
                item.PropertyChanged += OnItemChanged;
            // Every add, remove, replace or reset of "all" is followed by a full refresh.
            Refresh();
        };
    }

    /// <summary>
    /// Field initialisers run before the constructor body, so Track can use this collection even
    /// though it is declared here.
    /// </summary>
    public ObservableCollection<ProductionRunProductModel> ActiveProductionRunProducts { get; } = [];

    /// <summary>A property of one of the run's products or supplies changed (sender: that product or supply).</summary>
    public event PropertyChangedEventHandler? ProductionRunProductPropertyChanged;
    public event PropertyChangedEventHandler? ProductionRunSupplyPropertyChanged;

    public Guid? OriginLocationId => _entity.OriginLocationId;
    public Location? DestinationLocation => _entity.DestinationLocation;

    /// <summary>The lane groups that supplies feed: the lanes a product can be packed on.</summary>
    public List<LaneGroup> GetSupplyChannels() => LaneGroups.Where(g => SuppliesInScope([g]).Any()).ToList();

    /// <summary>The supply that feeds the product's lanes (any of the run's when it has none): an active one first.</summary>
    public ProductionRunSupplyModel? GetSupplyForProduct(ProductionRunProductModel productionRunProduct) =>
        (productionRunProduct.Lanes.Count > 0 ? GetCurrentSuppliesForLanes(productionRunProduct.Lanes) : ProductionRunSupplies)
        .OrderByDescending(s => s.IsActive).ThenBy(s => s.SortOrder).FirstOrDefault();

    /// <summary>The supplies queued for the next batch of their scope.</summary>
    public IEnumerable<ProductionRunSupplyModel> GetNextProductionRunSupplies() => ProductionRunSupplies.Where(s => s.IsNext);

    /// <summary>The supplies on the tracks now.</summary>
    public IEnumerable<ProductionRunSupplyModel> GetCurrentProductionRunSupplies() => ActiveProductionRunSupplies;

    /// <summary>
    /// Supplies without a system are left out. Among duplicates by id, the first one is kept.
    /// </summary>
    public List<EggProductionSystem> GetAllEggProductionSystems() => DistinctEggProductionSystems(ProductionRunSupplies);

    /// <summary>
    /// Matched on the supplies' own tracks, not through lane groups, so it works when the grader
    /// has none.
    /// </summary>
    public List<ProductionBatchModel> GetActiveProductionBatchesForTracks(IEnumerable<int> tracks) =>
        ActiveBatchesOf(ProductionRunSupplies.Where(s => s.Tracks.Intersect(tracks).Any()));

    /// <summary>What the eggs of the active batches of the scope share.</summary>
    public List<ProductionBatchGrouping> GetCurrentBatchGroupingsForScope(List<LaneGroup> laneGroups) =>
        ActiveBatchesOf(SuppliesInScope(laneGroups)).Select(Grouping).Distinct().ToList();

    /// <summary>The egg production systems of the supplies queued for the scope's next batch.</summary>
    public List<EggProductionSystem> GetNextEggProductionSystemsForScope(List<LaneGroup> laneGroups) =>
        DistinctEggProductionSystems(SuppliesInScope(laneGroups).Where(s => s.IsNext));

    /// <summary>The waiting supply to activate next: those of the current batch before those queued for the next, in their order.</summary>
    public ProductionRunSupplyModel? GetFirstWaitingSupply() => FirstWaiting(ProductionRunSupplies);

    /// <summary>
    /// Same ordering as GetFirstWaitingSupply, limited to the supplies that feed the scope.
    /// </summary>
    public ProductionRunSupplyModel? GetFirstWaitingSupplyForScope(List<LaneGroup> laneGroups) => FirstWaiting(SuppliesInScope(laneGroups));

    /// <summary>
    /// false sorts before true, so supplies not queued for the next batch come first.
    /// </summary>
    private static ProductionRunSupplyModel? FirstWaiting(IEnumerable<ProductionRunSupplyModel> supplies) =>
        supplies.Where(s => s.ProductionRunSupplyStatus?.Code == ProductionRunSupplyStatus.Waiting)
            .OrderBy(s => s.IsNext).ThenBy(s => s.SortOrder).FirstOrDefault();

    private List<ProductionBatchModel> ActiveBatchesOf(IEnumerable<ProductionRunSupplyModel> supplies)
    {
        // Matched by model instance, so the supply batches must hold the same models as
        // ProductionRunSupplies.
        var scope = supplies.ToHashSet();
        return ActiveProductionBatches.Where(b => b.ProductionRunSupplyBatches.Any(sb => scope.Contains(sb.ProductionRunSupply))).ToList();
    }

    /// <summary>
    /// A batch without an egg production system groups under code 0.
    /// </summary>
    private static ProductionBatchGrouping Grouping(ProductionBatchModel batch) =>
        new(batch.EggProductionSystem?.Code ?? 0, batch.GetEntity().LayDate, batch.GetEntity().EggProducerCode);

    private static List<EggProductionSystem> DistinctEggProductionSystems(IEnumerable<ProductionRunSupplyModel> supplies) =>
        supplies.Select(s => s.EggProductionSystem).OfType<EggProductionSystem>().DistinctBy(e => e.Id).ToList();

    // Raises "changed" with the item as sender when a property of one of the items, present or to come, changes.
    private static void Forward<T>(ObservableCollection<T> items, PropertyChangedEventHandler changed) where T : INotifyPropertyChanged
    {
        // Unlike Track, nothing is raised when the collection itself changes, only when an item's
        // property does.
        items.CollectionChanged += (_, e) =>
        {
            foreach (T item in e.OldItems ?? Array.Empty<T>())
                item.PropertyChanged -= changed;
            foreach (T item in e.NewItems ?? Array.Empty<T>())
                item.PropertyChanged += changed;
        };
    }
}
