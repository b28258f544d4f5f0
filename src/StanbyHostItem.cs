/*
 * Holds a host's ID, name, IP and comparation string for display; all four are set once in the
 * constructor and exposed only through read-only getters.
 */
using System.Web;

public class StanbyHostItem
{
    private string _hostID;
    private string _hostName;
    private string _ip;
    private string _comparation;

    public StanbyHostItem(string HostID, string HostName, string IP, string Comparation)
    {
        _hostID = HostID;
        _hostName = HostName;
        _ip = IP;
        _comparation = Comparation;
    }
    public string ShowHostID
    {
        get { return _hostID; }
    }
    public string ShowHostName
    {
        get { return _hostName; }
    }
    public string ShowIP
    {
        get { return _ip; }
    }
    public string ShowComparation
    {
        get { return _comparation; }
    }
}
