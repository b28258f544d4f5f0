using System.Web;
using System.Collections.ObjectModel;

/// <summary>
/// AlertLogCollection의 요약 설명
/// </summary>
public class AlertLogCollection : ObservableCollection<AlertLogItem>
{
    /// <summary>
    /// Empty collection; rows are added by the log controller.
    /// </summary>
    public AlertLogCollection()
    {
        
    }
}
