/*
 * Extends an option with a decimal count that also raises change notifications when set.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common;

public partial class OptionWithCount<T> : Option<T>
{
    [ObservableProperty]
    private decimal count;

    public OptionWithCount(T item, string display, decimal count) : base(item, display)
    {
        Count = count;
    }
}
