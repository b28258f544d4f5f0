/*
 * Named keys for session values, each with a matching Description string.
 */
using System.Web;
using System.ComponentModel;

/// <summary>
/// SessionInfo의 요약 설명입니다.
/// </summary>
namespace LegatoVDI_Web.Common
{
	/// <summary>
	/// Values run 1 to 5 and then jump to 9, so 6 to 8 are unused.
	/// </summary>
	public enum SessionInfo
	{
		[Description("OID")]
		OID = 1,
		[Description("ONAME")]
		ONAME = 2,
		[Description("UID")]
		UID = 3,
		[Description("UNAME")]
		UNAME = 4,
		[Description("Permission")]
		Permission = 5,
		[Description("ErrorMessage")]
		ErrorMessage = 9,
	}
}
