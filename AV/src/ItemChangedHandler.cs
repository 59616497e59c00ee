/// <summary>
/// Change notification of a list, its columns, items and sub-items.
/// </summary>
public delegate void ItemChangedHandler(object sender, ListViewCellEventArgs e);
