using System.Collections.ObjectModel;
using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// VDI 가상 머신 카테고리 집합
    /// </summary>
    public class VMCategoryCollection : ObservableCollection<VMCategoryItem>
    {
        /// <summary>
        /// This collection notifies listeners when category items change.
        /// </summary>
        public VMCategoryCollection()
        {
        }
    }
}
