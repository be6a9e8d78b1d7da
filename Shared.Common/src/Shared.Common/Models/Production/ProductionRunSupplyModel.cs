/*
 * Wraps a ProductionRunSupply entity so bindings can read and edit it with change notifications,
 * writing each edit through to the entity with SetProperty. The constructor turns the entity's
 * batch list into batch models and parses the comma-separated TracksStr into the Tracks
 * collection. After that, every change to Tracks rewrites TracksStr. It also watches the parent
 * run's active supplies and their batches, and re-announces the two current-batch properties
 * whenever they change. Setting a navigation property also sets its matching Id, and disposal ends
 * the subscription.
 */
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using Shared.Common.Enums;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;

namespace Shared.Common.Models;

public class ProductionRunSupplyModel : BaseEntityModel<ProductionRunSupply>
{
    /// <summary>
    /// Holds the subscription made in the constructor and releases it in Dispose(true).
    /// </summary>
    private readonly CompositeDisposable _disposables = new();

    public ProductionRunModel ProductionRun { get; private set; }
    public ObservableCollection<ProductionRunSupplyBatchModel> ProductionRunSupplyBatches { get; set; } = [];
    public ObservableCollection<int> Tracks { get; } = [];
    /// <summary>
    /// Computed from the parent run on every read, so no notification is raised for it when Tracks
    /// changes.
    /// </summary>
    public string ScopeGroupLabel => ProductionRun.GetScopeGroupLabelForTracks(Tracks);


    public ProductionRunSupplyModel(ProductionRunSupply productionRunSupply, ProductionRunModel productionRunModel) 
        : base(productionRunSupply)
    {
        ProductionRun = productionRunModel;

        // Gives SyncCollection a non-null source; when the list was null, the empty list is also
        // stored on the entity.
        productionRunSupply.ProductionRunSupplyBatches ??= [];

        SyncCollection(
            productionRunSupply.ProductionRunSupplyBatches,
            ProductionRunSupplyBatches,
            e => new ProductionRunSupplyBatchModel(e, this)
        );

        // Keeps only entries that parse as integers, then removes duplicates and sorts them. For
        // example, " 3, 1,x,3 " becomes the entries "3", "1", "x" and "3"; dropping "x" and
        // duplicates gives [1, 3].
        var intTracks = productionRunSupply.TracksStr
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(s => int.TryParse(s, out var n) ? (int?)n : null)
            .Where(n => n.HasValue)
            .Select(n => n!.Value)
            .Distinct()
            .OrderBy(z => z)
            .ToList();

        Tracks.Clear();
        foreach (var track in intTracks)
        {
            Tracks.Add(track);
        }


        // Attached only after the initial fill, so the Add calls above do not rewrite TracksStr
        // while loading.
        Tracks.CollectionChanged += Tracks_CollectionChanged;


        // AutoRefresh re-emits when a supply's IsActive or a batch's ProductionRunSupplyId raises
        // PropertyChanged. MergeMany flattens the batch collections of all active supplies into
        // one stream. Each emission re-announces both current-batch properties, because they are
        // computed from the parent run rather than stored.
        _disposables.Add(ProductionRun.ActiveProductionRunSupplies
            .ToObservableChangeSet()
            .AutoRefresh(b => b.IsActive)
            .MergeMany(b => b.ProductionRunSupplyBatches
                .ToObservableChangeSet()
                .AutoRefresh(l => l.ProductionRunSupplyId))
            .Subscribe(_ =>
            {
                OnPropertyChanged(nameof(CurrentProductionRunSupplyBatch));
                OnPropertyChanged(nameof(CurrentProductionBatch));
            }));
    }

    /// <summary>
    /// Rebuilds the string from the collection, deduplicated and sorted; Tracks [5, 2, 5] gives
    /// "2,5". The collection itself keeps its own order and any duplicates.
    /// </summary>
    private void Tracks_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        var intTracks = Tracks
            .Distinct()
            .OrderBy(z => z)
            .ToList();

        TracksStr = string.Join(',', intTracks);
    }

    public Guid? Id => _entity.Id;
    public Guid? ProductionRunId
    {
        get => _entity.ProductionRunId;
        private set => SetProperty(_entity.ProductionRunId, value, _entity, (u, n) => u.ProductionRunId = n);
    }
    public int MobaId
    {
        get => _entity.MobaId;
        set => SetProperty(_entity.MobaId, value, _entity, (u, n) => u.MobaId = n);
    }
    public EggProducerTypeCode? EggProducerTypeCode
    {
        get => _entity.EggProducerTypeCode;
        set => SetProperty(_entity.EggProducerTypeCode, value, _entity, (u, n) => u.EggProducerTypeCode = n);
    }

    public DateTime? LayDate
    {
        get => _entity.LayDate;
        set
        {
            SetProperty(_entity.LayDate, value, _entity, (u, n) => u.LayDate = n);
            // BestBeforeDate is derived from LayDate, so it is announced here as well.
            OnPropertyChanged(nameof(BestBeforeDate));
        }
    }
    public InfeedTypeCode? InfeedTypeCode
    {
        get => _entity.InfeedTypeCode;
        set => SetProperty(_entity.InfeedTypeCode, value, _entity, (u, n) => u.InfeedTypeCode = n);
    }
    public Guid? EggProductionSystemId
    {
        get => _entity.EggProductionSystemId;
        private set => SetProperty(_entity.EggProductionSystemId, value, _entity, (u, n) => u.EggProductionSystemId = n);
    }
    public Guid? PavillionId
    {
        get => _entity.PavillionId;
        private set => SetProperty(_entity.PavillionId, value, _entity, (u, n) => u.PavillionId = n);
    }
    public Guid? SupplierId
    {
        get => _entity.SupplierId;
        private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n);
    }
    public Guid? LotId
    {
        get => _entity.LotId;
        private set => SetProperty(_entity.LotId, value, _entity, (u, n) => u.LotId = n);
    }
    public bool IsNext
    {
        get => _entity.IsNext;
        set
        {
            SetProperty(_entity.IsNext, value, _entity, (u, n) => u.IsNext = n);
            // IsActive depends on IsNext.
            OnPropertyChanged(nameof(IsActive));
        }
    }
    public int SortOrder
    {
        get => _entity.SortOrder;
        set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n);
    }
    public string EggProducerCode
    {
        get => _entity.EggProducerCode; 
        set => SetProperty(_entity.EggProducerCode, value, _entity, (u, n) => u.EggProducerCode = n);
    }
    public string TracksStr
    {
        get => _entity.TracksStr;
        private set => SetProperty(_entity.TracksStr, value, _entity, (u, n) => u.TracksStr = n);
    }
    public Guid? ProductionRunSupplyStatusId
    {
        get => _entity.ProductionRunSupplyStatusId;
        private set => SetProperty(_entity.ProductionRunSupplyStatusId, value, _entity, (u, n) => u.ProductionRunSupplyStatusId = n);
    }
    public EggProductionSystem EggProductionSystem
    {
        get => _entity.EggProductionSystem;
        set
        {
            SetProperty(_entity.EggProductionSystem, value, _entity, (u, n) => u.EggProductionSystem = n);
            // Keeps the foreign key in step with the navigation object; assigning null clears the
            // Id.
            EggProductionSystemId = value?.Id;
        }
    }

    public Location Pavillion
    {
        get => _entity.Pavillion;
        set
        {
            SetProperty(_entity.Pavillion, value, _entity, (u, n) => u.Pavillion = n);
            PavillionId = value?.Id;
        }
    }

    public Supplier Supplier
    {
        get => _entity.Supplier;
        set
        {
            SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n);
            SupplierId = value?.Id;
        }
    }
    public ProductionRunSupplyStatus ProductionRunSupplyStatus
    {
        get => _entity.ProductionRunSupplyStatus;
        set
        {
            SetProperty(_entity.ProductionRunSupplyStatus, value, _entity, (u, n) => u.ProductionRunSupplyStatus = n);
            ProductionRunSupplyStatusId = value?.Id;
            OnPropertyChanged(nameof(IsActive));
        }
    }

    public InfeedType? InfeedType
    {
        // Derived from the stored code each time it is read; the setter stores only the code.
        get => InfeedTypeCode.HasValue 
            ? Models.InfeedType.FromCode(InfeedTypeCode.Value)
            : null;
        set => SetProperty(_entity.InfeedTypeCode, value?.Code, _entity, (u, n) => u.InfeedTypeCode = n);
    }

    public EggProducer? EggProducer
    {
        get
        {
            // Returns null unless the producer is complete: a type and a production system are
            // always required, an Internal producer also needs a Pavillion, and an External one
            // also needs a Supplier.
            if (EggProducerTypeCode is null || EggProductionSystem is null)
                return null;
            if (EggProducerTypeCode == Enums.EggProducerTypeCode.Internal && Pavillion is null)
                return null;
            if (EggProducerTypeCode == Enums.EggProducerTypeCode.External && Supplier is null)
                return null;
            
            return new EggProducer()
            {
                EggProducerTypeCode = EggProducerTypeCode.Value,
                EggProductionSystem = EggProductionSystem,
                Location = Pavillion,
                Supplier = Supplier,
                Code = EggProducerCode
            };
        }
        set
        {
            // Assigns through each property setter so the related Ids and notifications follow.
            // Assigning null clears every part and sets the code to an empty string.
            EggProducerTypeCode = value?.EggProducerTypeCode;
            EggProductionSystem = value?.EggProductionSystem;
            Pavillion = value?.Location;
            Supplier = value?.Supplier;
            EggProducerCode = value?.Code ?? string.Empty;
            OnPropertyChanged(nameof(EggProducer));
        }
    }
    /// <summary>
    /// True only when the supply is not flagged as next and its status code is "active".
    /// </summary>
    public bool IsActive => !IsNext && ProductionRunSupplyStatus?.Code == "active";

    /// <summary>
    /// Searches this supply's own batch links for the first active batch.
    /// CurrentProductionRunSupplyBatch instead searches the run's active batches for links that
    /// point back to this supply's Id.
    /// </summary>
    public ProductionBatchModel? ActiveProductionBatch => ProductionRunSupplyBatches
        .Where(x => x.ProductionBatch is not null)
        .Select(x => x.ProductionBatch)
        .FirstOrDefault(x => x!.IsActive);

    public ProductionBatchModel? CurrentProductionBatch => CurrentProductionRunSupplyBatch?.ProductionBatch;

    public ProductionRunSupplyBatchModel? CurrentProductionRunSupplyBatch =>
        ProductionRun.ActiveProductionBatches
            .SelectMany(x => x.ProductionRunSupplyBatches)
            .Where(x => x.ProductionRunSupplyId == Id)
            .FirstOrDefault();

    /// <summary>
    /// Only managed disposal does work here: it ends the subscription built in the constructor.
    /// </summary>
    public override void Dispose(bool disposing)
    {
        if (!disposing)
            return;
        _disposables.Dispose();
    }

    /// <summary>
    /// Falls 28 days after LayDate, and is null when LayDate is null.
    /// </summary>
    public DateTime? BestBeforeDate => LayDate?.AddDays(28);
}
