using System.Collections.ObjectModel;
using System.Web;
/// <summary>
/// VMTemplateCollection에 대한 요약 설명입니다.
/// </summary>
public class VMTemplateCollection:  ObservableCollection<VMTempateItem>
{
	/// <summary>
	/// This collection notifies listeners when template items change.
	/// </summary>
	public VMTemplateCollection()
	{
	}
}
