/*
 * Declares an empty observable list type for StanbyHostItem values.
 */
using System.Collections.ObjectModel;
using System.Web;

public class StanbyHostCollection : ObservableCollection<StanbyHostItem>
{
	public StanbyHostCollection()
	{
	}
}
