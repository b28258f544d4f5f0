/*
 * Pairs an observable list type with a read-only item that holds a storage group's ID and name,
 * both strings fixed at construction.
 */
using System.Collections.ObjectModel;
using System.Web;

public class StorageGroupCollection : ObservableCollection<StorageGroupItem>
{
    public StorageGroupCollection()
    {
        
    }
    
}

public class StorageGroupItem
{
    private  string _groupID;
    private  string _groupName;
    
    public StorageGroupItem(string GroupID, string GroupName)
    {
        _groupID = GroupID;
        _groupName = GroupName;
    }

    public string ShowGroupID { get { return _groupID; } }
    public string ShowGroupName { get { return _groupName; } }

}
