/*
 * Wraps a fixed item with a bindable selection flag, so lists can track which entries are
 * selected.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

public partial class SelectableItem<T> : ObservableObject
{
    public T Item { get; }
        
    [ObservableProperty]
    private bool isSelected;

    public SelectableItem(T item, bool isSelected = false)
    {
        Item = item;
        IsSelected = isSelected;
    }
}
