/*
 * Holds one error-log entry as an immutable record: the constructor stores every value once and
 * the read-only properties only return them, so an AlertLogCollection can list them.
 * LogController.GetErrorLog builds each instance from one result row, turning the IID column into
 * the integer ID and passing the other columns through as text.
 */
using System.Web;

/// <summary>
/// AlertLogItem에 대한 요약 설명입니다.
/// </summary>
public class AlertLogItem
{
    #region 변수 선언
    private int _logID;
    private string _category;
    private string _actionClass;
    private string _methodName;
    private string _methodParameter;
    private string _errorMessage;
    /// <summary>
    /// Kept as the text of the LogDate column; no date parsing happens here.
    /// </summary>
    private string _date;
    #endregion
    
    public AlertLogItem(int LogID, string Category, string ActionClass, string MethodName, string MethodParameter, string ErrorMessage, string Date)
    {
        _logID = LogID;
        _category = Category;
        _actionClass = ActionClass;
        _methodName = MethodName;
        _methodParameter = MethodParameter;
        _errorMessage = ErrorMessage;
        _date = Date;
    }

    public int ShowLogID
    {
        get { return _logID; }
    }

    public string ShowCategory
    {
        get { return _category; }
    }

    public string ShowActionClass
    {
        get { return _actionClass; }
    }

    public string ShowMethodName
    {
        get { return _methodName; }
    }

    public string ShowMethodParameter
    {
        get { return _methodParameter; }
    }

    public string ShowErrorMessage
    {
        get { return _errorMessage; }
    }

    public string ShowDate
    {
        get { return _date; }
    }
}
