/*
 * Observable list type for admin-management items, adding nothing to ObservableCollection's own
 * behavior.
 */
using System.Collections.ObjectModel;
using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// 관리자 정보
    /// </summary>
    public class AdminManagementCollection : ObservableCollection<AdminManagementItem>
    {
        public AdminManagementCollection()
        {
        }
    }
}
