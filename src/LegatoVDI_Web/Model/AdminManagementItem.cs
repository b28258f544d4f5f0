using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// 관리자 정보
    /// </summary>
    public class AdminManagementItem
    {
        /// <summary>
        /// This item holds no data yet.
        /// </summary>
        public AdminManagementItem()
        {
        }
    }
}
