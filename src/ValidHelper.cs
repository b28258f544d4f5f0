using System.Web;
using System.Text.RegularExpressions;

/// <summary>
/// ValidHelper의 요약 설명
/// </summary>
public static class ValidHelper
{
    /// <summary>
    /// Throws on null input, since Regex.IsMatch does not accept a null string.
    /// </summary>
    public static bool IsValidEmail(string strIn)
    {
        // Return true if strIn is in valid e-mail format. 
        return Regex.IsMatch(strIn,
          @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
    }
}
