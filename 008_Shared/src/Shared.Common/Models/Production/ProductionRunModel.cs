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

    public ProductionRunModel() : this(new ProductionRun())
    {
    }

    public ProductionRunModel(ProductionRun productionRun) : base(productionRun)
    {
        Track(ProductionBatches, ActiveProductionBatches, b => b.IsActive);
        Track(ProductionRunSupplies, ActiveProductionRunSupplies, s => s.IsActive);

        SyncCollection(productionRun.ProductionBatches, ProductionBatches, e => new ProductionBatchModel(e, this));
        SyncCollection(productionRun.ProductionRunSupplies, ProductionRunSupplies, e => new ProductionRunSupplyModel(e, this));
    }

    /// <summary>
    /// Label of the group of supplies that feed the given tracks (e.g. "Pistas 1, 2").
    /// </summary>
    public string GetScopeGroupLabelForTracks(IEnumerable<int> tracks)
    {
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
            if (e.PropertyName is "IsActive" or null or "")
                Refresh();
        }

        all.CollectionChanged += (_, e) =>
        {
            foreach (T item in e.OldItems ?? Array.Empty<T>())
                item.PropertyChanged -= OnItemChanged;
            foreach (T item in e.NewItems ?? Array.Empty<T>())
                item.PropertyChanged += OnItemChanged;
            Refresh();
        };
    }
}
