/// <summary>
/// What a list change event reports: the collection of columns, the items, the selection, one
/// sub-item, the end of a check box toggle on a row, a cleared or changed sub-item collection.
/// </summary>
public enum ItemChangeKind
{
    changeCollection,
    DataChanged,
    SelectionChanged,
    SubItemChanged,
    END,
    CollectionCleared,
    SubItemCollectionChanged
}
