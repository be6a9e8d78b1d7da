using System.ComponentModel;
using System.Globalization;

namespace Shared.Wpf.GroupDescriptions;

/// <summary>Groups items by an object of theirs (the group's name), objects with the same key making one group.</summary>
public class ObjectByKeyGroupDescription<TItem, TGroup, TKey>(Func<TItem, TGroup> groupSelector, Func<TGroup, TKey> keySelector) : GroupDescription
{
    public override object? GroupNameFromItem(object item, int level, CultureInfo culture) =>
        item is TItem typedItem ? groupSelector(typedItem) : null;

    public override bool NamesMatch(object groupName, object itemName) =>
        groupName is TGroup group && itemName is TGroup itemGroup
            ? EqualityComparer<TKey>.Default.Equals(keySelector(group), keySelector(itemGroup))
            : Equals(groupName, itemName);
}
