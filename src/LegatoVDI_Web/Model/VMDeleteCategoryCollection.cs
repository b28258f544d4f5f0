using System.Collections.ObjectModel;
using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// VDI 가상 머신 카테고리 집합
    /// </summary>
    public class VMDeleteCategoryCollection : ObservableCollection<VMDeleteCategoryItem>
    {
        /// <summary>
        /// This collection notifies listeners when deletion category items change.
        /// </summary>
        public VMDeleteCategoryCollection()
        {
        }
    }
}
