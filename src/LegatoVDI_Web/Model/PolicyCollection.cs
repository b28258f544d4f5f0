using System.Web;
using System.Collections.ObjectModel;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// PolicyCollection에 대한 요약 설명입니다.
    /// </summary>
    public class PolicyCollection : ObservableCollection<PolicyItem>
    {

        /// <summary>
        /// Empty collection of policy items.
        /// </summary>
        public PolicyCollection()
        {


        }
    }
}
