/*
 * Observable list of HostItem objects for data binding; it adds no members of its own.
 */
using System.Web;
using System.Collections.ObjectModel;

public class HostCollection : ObservableCollection<HostItem>
{ }
