using System.Collections.ObjectModel;
using System.Web;

/// <summary>
/// NetworkCollection에 대한 요약 설명입니다.
/// </summary>
public class NetworkCollection : ObservableCollection<NetworkItem>
{
	/// <summary>
	/// This collection notifies listeners when network items change.
	/// </summary>
	public NetworkCollection()
	{
	}
}
