using System.Collections.ObjectModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionRunProductModel : BaseEntityModel<ProductionRunProduct>
{
    // Production state codes besides ProductionState.Draft.
    public const string InProgressStateCode = "inProgress";
    public const string PausedStateCode = "paused";
    public const string FinishedStateCode = "stopped";

    public ProductionRunModel ProductionRun { get; }
    public ObservableCollection<int> Lanes { get; } = [];
    public ObservableCollection<ProductionRunProductBatchModel> ProductionRunProductBatches { get; } = [];

    public ProductionRunProductModel(ProductionRunProduct productionRunProduct, ProductionRunModel productionRun)
        : base(productionRunProduct)
    {
        ProductionRun = productionRun;

        SyncCollection(productionRunProduct.ProductionRunProductBatches, ProductionRunProductBatches,
            e => new ProductionRunProductBatchModel(e, this));

        foreach (var lane in (productionRunProduct.LanesStr ?? string.Empty)
                     .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                     .Select(s => int.TryParse(s, out var n) ? (int?)n : null)
                     .OfType<int>().Distinct().Order())
        {
            Lanes.Add(lane);
        }
        Lanes.CollectionChanged += (_, _) => _entity.LanesStr = string.Join(',', Lanes.Distinct().Order());
    }

    public ProductionState? ProductionState
    {
        get => _entity.ProductionState;
        set
        {
            SetProperty(_entity.ProductionState, value, _entity, (u, n) => u.ProductionState = n);
            _entity.ProductionStateId = value?.Id;
            OnPropertyChanged(nameof(CanStart));
            OnPropertyChanged(nameof(CanPause));
            OnPropertyChanged(nameof(CanFinish));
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
    public bool CanStart => ProductionState?.Code is Entities.ProductionState.Draft or PausedStateCode;
    public bool CanPause => ProductionState?.Code == InProgressStateCode;
    public bool CanFinish => !IsFinished;
}
