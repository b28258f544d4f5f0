using System.Web;
using System.Collections.ObjectModel;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// NoticeCollection 에 대한 요약 설명입니다.
    /// </summary>
    public class NoticeCollection : ObservableCollection<NoticeItem>
    {
        /// <summary>
        /// Empty collection of notice items.
        /// </summary>
        public NoticeCollection()
        {
        }
    }
}
