// Stand-in for the management server's user service: TestWebService names this namespace and
// calls nothing in it.
namespace WS_User
{
    public class User
    {
    }
}
