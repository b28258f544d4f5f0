/*
 * Observable list type for PotalOperationItem entries, adding nothing to ObservableCollection's
 * own behavior.
 */
using System.Collections.ObjectModel;
using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// 포탈 설정 정보
    /// </summary>
    public class PotalOperationCollection : ObservableCollection<PotalOperationItem>
    {
        public PotalOperationCollection()
        {
        }
    }
}
