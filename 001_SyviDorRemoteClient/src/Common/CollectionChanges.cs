/*
 * Bit flags for kinds of collection change. CollectionChanged is 1|2 = 3, and CollectionAndItems
 * is 3|4 = 7.
 */
using System;

namespace SyviDor.Remote.Client.Common;

[Flags]
public enum CollectionChanges
{
    ItemAdded = 1,
    ItemRemoved = 2,
    ItemPropertyChanged = 4,
    CollectionChanged = ItemAdded | ItemRemoved,
    CollectionAndItems = CollectionChanged | ItemPropertyChanged,
}
