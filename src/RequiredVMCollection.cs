using System.Web;
using System.Collections.ObjectModel;

/// <summary>
/// RequiredVMCollection에 대한 요약 설명입니다.
/// </summary>
public class RequiredVMCollection : ObservableCollection<RequiredVMItem>
{
	/// <summary>
	/// Empty collection of requested-VM items.
	/// </summary>
	public RequiredVMCollection()
	{

	}
}
