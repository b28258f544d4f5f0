using System.Collections.ObjectModel;
using System.Web;

/// <summary>
/// NetworkGroupCollection에 대한 요약 설명입니다.
/// </summary>
public class NetworkGroupCollection : ObservableCollection<NetworkGroupItem>
{
	/// <summary>
	/// This collection notifies listeners when network group items change.
	/// </summary>
	public NetworkGroupCollection()
	{
	}
}
