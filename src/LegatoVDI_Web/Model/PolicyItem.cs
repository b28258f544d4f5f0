/*
 * Wraps one policy's settings in a PolicyStruct field and turns its numeric codes into display
 * text. Each Show property reads one field. Most use a switch that maps exact codes to fixed
 * labels, while ShowPerformanceString reads Performance as bit flags. The codes 1024 and 2048
 * recur across settings with the labels "상위정책우선" and "클라이언트설정우선". Values are set only in the
 * constructor, and the parameterless constructor leaves the field at its default.
 */
using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// PolicyItem에 대한 요약 설명입니다.
    /// </summary>
    public class PolicyItem
    {
        private PolicyStruct _policy;

        public PolicyItem(int PolicyID,
                          string PolicyName,
                          int Clipboard,
                          int Drive,
                          int Sound,
                          int Performance,
                          int AutoUpdate,
                          int Permission,
                          int Resolution)
	    {
            // The assignment order differs from the parameter order, but each parameter goes to
            // the field of the same name.
            _policy.PolicyID = PolicyID;
            _policy.PolicyName = PolicyName;
            _policy.Clipboard = Clipboard;
            _policy.Drive = Drive;
            _policy.AutoUpdate = AutoUpdate;
            _policy.Permission = Permission;
            _policy.Sound = Sound;
            _policy.Performance = Performance;
            _policy.Resolution = Resolution;
    	}

        public PolicyItem()
        {

        }

        public int ShowPolicyID
        {
            get { return _policy.PolicyID; }
        }

        public string ShowPolicyName
        {
            get { return _policy.PolicyName; }
        }

        public string ShowPermission
        {
            get {
                // A code with no case here, such as 3 or 2048, gives an empty string.
                string Permission = "";
                switch(_policy.Permission)
                    {
                        case 0: Permission = "접속불가"; break;
                        case 1: Permission = "내부접속"; break;
                        case 2: Permission = "외부접속"; break;
                        case 1024: Permission = "상위정책우선"; break;
                    }
                    return Permission; 
                }
        }

        public string ShowAutoUpdate
        {
            get {
                string valueString = "";
                switch(_policy.AutoUpdate)
                    {
                        // Here 0 means off and 1 means on; ShowSound uses the opposite mapping.
                        case 0: valueString = "사용안함"; break;
                        case 1: valueString = "사용함"; break;
                        case 1024: valueString = "상위정책우선"; break;
                        case 2048: valueString = "클라이언트설정우선"; break;
                    }
                    return valueString; 
                }
        }

        public string ShowPolicyClipBoard
        {
            get
                {
                    string valueString = "";
                    switch (_policy.Clipboard)
                    {
                        // Codes are matched exactly, not as bits. 3 has its own label, and a value
                        // such as 1027 (1024 plus 3) matches no case and returns an empty string.
                        case 0: valueString = "허용안함"; break;
                        case 1: valueString = "다운로드 허용"; break;
                        case 2: valueString = "업로드 허용"; break;
                        case 3: valueString = "업로드/다운로드 허용"; break;
                        case 1024: valueString = "상위정책우선"; break;
                        case 2048: valueString = "클라이언트설정우선"; break;
                    }
                    return valueString;
                }
        }

        public string ShowPolicyDrive
        {
            get
                {
                    string valueString = "";
                    switch (_policy.Drive)
                    {
                        case 0: valueString = "허용안함"; break;
                        case 1: valueString = "다운로드 허용"; break;
                        case 2: valueString = "업로드 허용"; break;
                        case 3: valueString = "업로드/다운로드 허용"; break;
                        case 1024: valueString = "상위정책우선"; break;
                        case 2048: valueString = "클라이언트설정우선"; break;
                    }
                    return valueString;
                }
        }

        /// <summary>
        /// Returns the raw flag value for callers that need the number rather than
        /// ShowPerformanceString's text.
        /// </summary>
        public int ShowPerformance
        {
            get
            {
                return _policy.Performance;
            }
        }

        public string ShowPerformanceString
        {
            get
            {
                string Performance = "";
                // Zero returns early, so "허용안함" never gets the inheritance suffix.
                if (_policy.Performance == 0) return "허용안함";
                // Each set low bit appends a label followed by " ,". For example, 0x09 gives "Show
                // Wallpaper ,Enable Themes ," before the trim.
                if ((_policy.Performance & 0X01) == 0X01) { Performance += "Show Wallpaper ,"; }
                if ((_policy.Performance & 0X02) == 0X02) { Performance += "Enable Full Window Drag ,"; }
                if ((_policy.Performance & 0X04) == 0X04) { Performance += "Enable Menu Animation ,"; }
                if ((_policy.Performance & 0X08) == 0X08) { Performance += "Enable Themes ,"; }
                if ((_policy.Performance & 0X10) == 0X10) { Performance += "Enable Font Smoothing ,"; }
                // Removes the trailing " ," when at least one label was added, so 0x09 ends as
                // "Show Wallpaper ,Enable Themes". With no label the string is empty and is left
                // as it is.
                if (Performance.Length >= 2)
                {
                    Performance = Performance.Substring(0, Performance.Length - 2);
                }
                // Bit 0x400 appends " (상속)" after the trim. So 0x401 gives "Show Wallpaper (상속)",
                // and 0x400 alone gives " (상속)" with its leading space.
                if ((_policy.Performance & 0X400) == 0X400) { Performance += " (상속)"; }
                return Performance;
            }
        }

        public string ShowResolution
        {
            get
                {
                    string valueString = "";
                    // The codes are single powers of two but are matched exactly, so a combined
                    // value such as 3 returns an empty string.
                    switch (_policy.Resolution)
                    {
                        case 0: valueString = "전체화면"; break;
                        case 1: valueString = "640 x 480"; break;
                        case 2: valueString = "800 x 600"; break;
                        case 4: valueString = "1024 x 768"; break;
                        case 8: valueString = "1366 x 768"; break;
                        case 16: valueString = "1600 x 900"; break;
                        case 32: valueString = "1920 x 1080"; break;
                        case 1024: valueString = "상위정책우선"; break;
                        case 2048: valueString = "클라이언트설정우선"; break;
                    }
                    return valueString; 
                }
        }

        public string ShowSound
        {
            get
            {
                string valueString = "";
                switch (_policy.Sound)
                    {
                        // 0 maps to "사용함" and 1 to "사용안함", the reverse of ShowAutoUpdate.
                        case 0: valueString = "사용함"; break;
                        case 1: valueString = "사용안함"; break;
                        case 1024: valueString = "상위정책우선"; break;
                        case 2048: valueString = "클라이언트설정우선"; break;
                        // Unlike the other switches, an unknown code falls back to "사용안함" instead
                        // of an empty string.
                        default: valueString = "사용안함"; break;
                    }
                return valueString;
            }
        }

    }
}
