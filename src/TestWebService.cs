/*
 * Exposes an ASMX web service with one method, HelloWorld, which takes no input and returns a
 * fixed string.
 */
using System.Web;
using System.Web.Services;
using WS_User;
using LegatoVDI_Web.Common;

/// <summary>
/// TestWebService에 대한 요약 설명입니다.
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class TestWebService : System.Web.Services.WebService {

    public TestWebService () {
    }

    [WebMethod]
    public string HelloWorld() {
        return "Hello World";
    }
}
