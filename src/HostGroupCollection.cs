/*
 * Observable list of host groups, where each HostGroupItem holds a group ID and name given at
 * construction and exposes them read-only.
 */
using System.Web;
using System.Collections.ObjectModel;

public class HostGroupCollection : ObservableCollection<HostGroupItem>
{ }

public class HostGroupItem
{
    private string _groupID;
    private string _groupName;

    public HostGroupItem(string ID, string Name)
    {
        _groupID = ID;
        _groupName = Name;
    }

    public string ShowGroupID
    {
        get { return _groupID; }
    }

    public string ShowGroupName
    {
        get { return _groupName; }
    }
}
