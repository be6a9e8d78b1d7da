/*
 * Wraps one product of a production run. Its lanes are kept as a sorted list of ints that mirrors
 * the entity's comma-separated string. Its state drives which actions are allowed and whether it
 * counts as active. The state setter raises IsActive, which is what lets the run's active-products
 * list follow it. Each reference setter keeps the entity's foreign key in step with the navigation
 * it sets.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionRunProductModel : BaseEntityModel<ProductionRunProduct>
{
    // Production state codes besides ProductionState.Draft.
    public const string InProgressStateCode = "inProgress";
    public const string PausedStateCode = "paused";
    /// <summary>
    /// The finished state is stored under the code "stopped".
    /// </summary>
    public const string FinishedStateCode = "stopped";

    public ProductionRunModel ProductionRun { get; }
    /// <summary>
    /// Parsed once from the entity's LanesStr; from then on every edit here is written back to it.
    /// </summary>
    public ObservableCollection<int> Lanes { get; } = [];
    public ObservableCollection<ProductionRunProductBatchModel> ProductionRunProductBatches { get; } = [];

    public ProductionRunProductModel(ProductionRunProduct productionRunProduct, ProductionRunModel productionRun)
        : base(productionRunProduct)
    {
        ProductionRun = productionRun;

        SyncCollection(productionRunProduct.ProductionRunProductBatches, ProductionRunProductBatches,
            e => new ProductionRunProductBatchModel(e, this));

        // Blank and non-numeric entries are dropped, then duplicates are removed and the rest
        // sorted: "3, 1,x,,3" gives lanes 1 and 3.
        foreach (var lane in (productionRunProduct.LanesStr ?? string.Empty)
                     .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                     .Select(s => int.TryParse(s, out var n) ? (int?)n : null)
                     .OfType<int>().Distinct().Order())
        {
            Lanes.Add(lane);
        }
        // The handler is hooked only after the initial fill, so loading does not rewrite LanesStr.
        // Adding 2 to lanes 1 and 3 stores "1,2,3".
        Lanes.CollectionChanged += (_, _) => _entity.LanesStr = string.Join(',', Lanes.Distinct().Order());
    }

    public ProductionState? ProductionState
    {
        get => _entity.ProductionState;
        set
        {
            SetProperty(_entity.ProductionState, value, _entity, (u, n) => u.ProductionState = n);
            // A null state also clears the id, so the key never points at a state that was
            // replaced.
            _entity.ProductionStateId = value?.Id;
            // These values are computed from the state and have no setters, so they must be
            // announced here or bound views would show stale values.
            OnPropertyChanged(nameof(CanStart));
            OnPropertyChanged(nameof(CanPause));
            OnPropertyChanged(nameof(CanFinish));
            OnPropertyChanged(nameof(IsActive));
        }
    }

    public DateTime? StartDate
    {
        get => _entity.StartDate;
        set => SetProperty(_entity.StartDate, value, _entity, (u, n) => u.StartDate = n);
    }

    public DateTime? EndDate
    {
        get => _entity.EndDate;
        set => SetProperty(_entity.EndDate, value, _entity, (u, n) => u.EndDate = n);
    }

    public bool IsFinished => ProductionState?.Code == FinishedStateCode;
    /// <summary>
    /// With no state at all, neither start nor pause is allowed, but finish is, since IsFinished is
    /// false.
    /// </summary>
    public bool CanStart => ProductionState?.Code is Entities.ProductionState.Draft or PausedStateCode;
    public bool CanPause => ProductionState?.Code == InProgressStateCode;
    public bool CanFinish => !IsFinished;

    public Guid? ProductionRunId => _entity.ProductionRunId;

    /// <summary>Products not finished are the run's active ones.</summary>
    public bool IsActive => !IsFinished;

    /// <summary>Sort key of the state: in progress first, then paused, draft and finished.</summary>
    public int StateSortOrder => ProductionState?.Code switch
    {
        InProgressStateCode => 3,
        PausedStateCode => 2,
        Entities.ProductionState.Draft => 1,
        _ => 0
    };

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            // The same pattern as the state setter: the navigation first, then its id, which is
            // null when the value is null.
            _entity.ProductId = value?.Id;
        }
    }

    public ProductPackaging? ProductPackaging
    {
        get => _entity.ProductPackaging;
        set
        {
            SetProperty(_entity.ProductPackaging, value, _entity, (u, n) => u.ProductPackaging = n);
            _entity.ProductPackagingId = value?.Id;
        }
    }

    /// <summary>The packaging the product changes to once the replenishments it needs are in.</summary>
    public ProductPackaging? NextProductPackaging
    {
        get => _entity.NextProductPackaging;
        set
        {
            SetProperty(_entity.NextProductPackaging, value, _entity, (u, n) => u.NextProductPackaging = n);
            _entity.NextProductPackagingId = value?.Id;
        }
    }

    public ProductBOM? BOM
    {
        get => _entity.BOM;
        set
        {
            SetProperty(_entity.BOM, value, _entity, (u, n) => u.BOM = n);
            _entity.BOMId = value?.Id;
        }
    }

    /// <summary>
    /// Held on the model only and never written to the entity, so it is lost when the model is
    /// rebuilt.
    /// </summary>
    private bool _hasReplenishments;
    /// <summary>Whether the replenishments the product needs are in (set by the screens).</summary>
    public bool HasReplenishments
    {
        get => _hasReplenishments;
        set => SetProperty(ref _hasReplenishments, value);
    }
}
