using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// 포탈 설정 항목
    /// </summary>
    public class PotalOperationItem
    {
        /// <summary>
        /// This item holds no data yet.
        /// </summary>
        public PotalOperationItem()
        {
        }
    }
}
