/*
 * Maps the Korean labels shown for policy settings to their integer codes, and holds the label
 * lists each setting offers. Each StringToInt compares the exact label and returns its code. Any
 * other text, null included, falls back to 0.
 */
using System.Web;

namespace LegatoVDI_Web.Model
{
    public static class PolicyResolution
    {
        /// <summary>
        /// Resolution codes are powers of two from 1 to 32, with 0 for full screen; the two
        /// priority codes, 1024 and 2048, lie well above them.
        /// </summary>
        public const int FullScreen = 0;
        public const int v640x480 = 1;
        public const int v800x600 = 2;
        public const int v1024x768 = 4;
        public const int v1366x768 = 8;
        public const int v1600x900 = 16;
        public const int v1920x1080 = 32;

        public const int GroupPolicy = 1024;
        public const int PersonalPolicy = 2048;

        /// <summary>
        /// Matching is exact, so "1024x768" without spaces matches nothing and yields 0, the same
        /// as FullScreen.
        /// </summary>
        public static int StringToInt(string value)
        {
            if (value == "전체화면") return FullScreen;
            else if (value == "640 x 480") return v640x480;
            else if (value == "800 x 600") return v800x600;
            else if (value == "1024 x 768") return v1024x768;
            else if (value == "1366 x 768") return v1366x768;
            else if (value == "1600 x 900") return v1600x900;
            else if (value == "1920 x 1080") return v1920x1080;
            else if (value == "상위정책우선") return GroupPolicy;
            else if (value == "클라이언트설정우선") return PersonalPolicy;
            else return 0;
        }

    }
    public static class PolicyPermission
    {
        public const int Denied = 0;
        public const int Inner = 1;
        public const int Outter = 2;
        public const int GroupPolicy = 1024;

        /// <summary>
        /// Any unlisted label, null included, gives 0, which is also the Denied code.
        /// </summary>
        public static int StringToInt(string value)
        {
            if (value == "접속불가") return Denied;
            else if (value == "내부접속") return Inner;
            else if (value == "외부접속") return Outter;
            else if (value == "상위정책우선") return GroupPolicy;
            else return 0;
        }
    }
    public static class PolicyBool
    {
        public const int Denied = 0;
        public const int Enable = 1;
        public const int GroupPolicy = 1024;
        public const int PersonalPolicy = 2048;

        /// <summary>
        /// An unknown label returns 0, equal to Denied, so it cannot be told apart from "사용안함".
        /// </summary>
        public static int StringToInt(string value)
        {
            if (value == "사용함") return Enable;
            else if (value == "사용안함") return Denied;
            else if (value == "상위정책우선") return GroupPolicy;
            else if (value == "클라이언트설정우선") return PersonalPolicy;
            else return 0;
        }


    }
    public static class PolicyString
    {
        /// <summary>
        /// Each list holds the labels its setting offers; none of the StringToInt methods above
        /// accepts TransePolicy's English entries. The lists are shared static instances, so a
        /// change to one is seen by every reader.
        /// </summary>
        public static System.Collections.ArrayList EnablePolicy = new System.Collections.ArrayList() { "사용함", "사용안함", "상위정책우선", "클라이언트설정우선" };
        public static System.Collections.ArrayList AuthPolicy = new System.Collections.ArrayList() { "접속불가", "내부접속", "외부접속", "상위정책우선" };
        public static System.Collections.ArrayList ResolutionPolicy = new System.Collections.ArrayList() { "전체화면", "640 x 480", "800 x 600", "1024 x 768", "1366 x 768", "1600 x 900", "1920 x 1080", "상위정책우선", "클라이언트설정우선" };
        public static System.Collections.ArrayList TransePolicy = new System.Collections.ArrayList() { "Disable", "DownLoad", "Upload", "상위정책우선", "클라이언트설정우선" };
    }
}
