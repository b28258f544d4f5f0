/*
 * Observable list type for GroupManagementItem, an item class with no state or members beyond its
 * empty constructor.
 */
using System.Web;
using System.Collections.ObjectModel;

namespace LegatoVDI_Web.Model
{
    public class GroupManagementCollection : ObservableCollection<GroupManagementItem>
    {
        public GroupManagementCollection() 
        { }
    }

    public class GroupManagementItem
    {
        public GroupManagementItem()
        { }
    }
}
