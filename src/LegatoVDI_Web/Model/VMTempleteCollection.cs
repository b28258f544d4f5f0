/*
 * Declares an observable list type for VMTempleteItem, an item class with no members.
 */
using System.Collections.ObjectModel;
namespace LegatoVDI_Web.Model
{
    public class VMTempleteCollection : ObservableCollection<VMTempleteItem>
    {
        public VMTempleteCollection()
        {
        }
    }
    public class VMTempleteItem
    {
        public VMTempleteItem()
        {
        }
    }
}
