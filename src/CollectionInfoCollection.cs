/*
 * Holds collection records for observable data binding: each CollectionInfoItem wraps one
 * stCollectionItem and exposes its ID, name, type, size and dates as read-only strings.
 */
using System;
using System.Web;
using System.Collections.ObjectModel;

public class CollectionInfoCollection : ObservableCollection<CollectionInfoItem>
{
    public CollectionInfoCollection()
    { }
}

// Collection 정보
public class CollectionInfoItem
{
    public CollectionInfoItem(stCollectionItem item)
    {
        cItem = item;
    }

    public string CollectionID { get { return cItem.CollectionID; } }
    public string CollectionName { get { return cItem.CollectionName; } }
    public string Type { get { return cItem.Type; } }
    public string Size { get { return cItem.Size; } }
    public string CreateDate { get { return cItem.CreateDate; } }
    public string UpdateDate { get { return cItem.UpdateDate; } }

    /// <summary>
    /// Set only in the constructor; every property reads straight from it.
    /// </summary>
    private stCollectionItem cItem;
}
