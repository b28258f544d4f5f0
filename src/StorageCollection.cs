using System.Collections.ObjectModel;
using System.Web;
/// <summary>
/// StorageCollection에 대한 요약 설명입니다.
/// </summary>
public class StorageCollection:  ObservableCollection<StorageItem>
{
	/// <summary>
	/// This collection notifies listeners when storage items change.
	/// </summary>
	public StorageCollection()
	{
	}
}
