/*
 * Lists the members of a group for observable binding, where each GrouUserOfGroupItem is either a
 * user or a subgroup. An item is built once from plain values and a PolicyStruct, and its Show
 * properties are read-only. The type comes from the UPN, with the placeholder "-" marking a group,
 * and the icon path follows from that type. The policy properties turn integer policy codes into
 * display labels. The codes 1024 and 2048 are special values shared by several settings, and any
 * unlisted code yields an empty string, except in ShowSound.
 */
using System;
using System.Web;
using System.Collections.ObjectModel;

public class GroupUserOfGroupCollection : ObservableCollection<GrouUserOfGroupItem>
{
    public GroupUserOfGroupCollection()
    { }
}

public class GrouUserOfGroupItem
{
    int id;
    string name;
    string upn;
    LegatoVDI_Web.Model.PolicyStruct _policy;
    string parentGroup;

    string firstName;
    string lastName;
    string phone;

    /// <summary>
    /// Takes its values by position, and FirstName and LastName come before Upn, so callers must
    /// keep that order. Nothing is validated, and null strings pass through to the Show properties.
    /// </summary>
    public GrouUserOfGroupItem(int ID, string Name, string FirstName, string LastName, string Upn, string ParentGroup,
            LegatoVDI_Web.Model.PolicyStruct Policy, string Phone)
    {
        id = ID;
        name = Name;
        upn = Upn;
        parentGroup = ParentGroup;
        _policy = Policy;
        firstName = FirstName;
        lastName = LastName;
        phone = Phone;
    }

    public string ShowPhone
    {
        get { return phone; }
    }

    public string ShowFirstName
    {
        get { return firstName; }
    }

    public string ShowLastName
    {
        get { return lastName; }
    }

    /// <summary>
    /// Built on ShowType, so an item whose UPN is exactly "-" gets the group image, and every other
    /// UPN, including null or empty, gets the other path.
    /// </summary>
    public string ShowIcon
    {
        get
        {
            // Type 0 : 그룹
            // Type 1 : 사용자
            if (this.ShowType == 1)
                return "../../../Images/ic_running.png";

            return "../../../Images/Group.png";
        }
    }
    
    public int ShowID
    {
        get { return id; }
    }

    public string ShowName
    {
        get { return name; }
    }

    /// <summary>
    /// Only an exact match with "-" yields 0; a UPN of " - " with spaces, or a null UPN, counts as
    /// 1.
    /// </summary>
    public int ShowType
    {
        get
        {
            if (upn == "-")
                return 0;

            return 1;
        }
    }

    public string ShowUpn
    {
        get { return upn; }
    }

    public string ShowParentGroup
    {
        get { return parentGroup; }
    }

    public int ShowPolicyID
    {
        get { return _policy.PolicyID; }
    }

    public string ShowPolicyName
    {
        get { return _policy.PolicyName; }
    }
    /// <summary>
    /// Maps codes 0, 1, 2 and 1024 to their labels; any other value, such as 3 or 2048, returns the
    /// empty string rather than throwing.
    /// </summary>
    public string ShowPermission
    {
        get
        {
            string permission = "";
            switch (_policy.Permission)
            {
                case 0:
                    permission = "접속불가";
                    break;
                case 1:
                    permission = "내부접속";
                    break;
                case 2:
                    permission = "외부접속";
                    break;
                case 1024:
                    permission = "상위정책우선";
                    break;
            }
            return permission;
        }
    }
    /// <summary>
    /// Accepts 0, 1, 1024 and 2048; other codes fall through to the empty string.
    /// </summary>
    public string ShowAutoUpdate
    {
        get
        {
            string AutoUpdate = "";
            switch (_policy.AutoUpdate)
            {
                case 0:
                    AutoUpdate = "사용안함";
                    break;
                case 1:
                    AutoUpdate = "사용함";
                    break;
                case 1024:
                    AutoUpdate = "상위정책우선";
                    break;
                case 2048:
                    AutoUpdate = "클라이언트설정우선";
                    break;
            }
            return AutoUpdate;
        }
    }
    /// <summary>
    /// Codes 1 and 2 each have their own label, and the label for 3 joins those two. Codes 1024 and
    /// 2048 are the special values, and anything else returns empty.
    /// </summary>
    public string ShowPolicyClipBoard
    {
        get
        {
            string clipBoard = "";
            switch (_policy.Clipboard)
            {
                case 0:
                    clipBoard = "허용안함";
                    break;
                case 1:
                    clipBoard = "다운로드 허용";
                    break;
                case 2:
                    clipBoard = "업로드 허용";
                    break;
                case 3:
                    clipBoard = "업로드/다운로드 허용";
                    break;
                case 1024:
                    clipBoard = "상위정책우선";
                    break;
                case 2048:
                    clipBoard = "클라이언트설정우선";
                    break;
            }
            return clipBoard;
        }
    }

    /// <summary>
    /// Uses the same code table as ShowPolicyClipBoard, applied to the Drive field.
    /// </summary>
    public string ShowPolicyDrive
    {
        get
        {
            string Drive = "";
            switch (_policy.Drive)
            {
                case 0:
                    Drive = "허용안함";
                    break;
                case 1:
                    Drive = "다운로드 허용";
                    break;
                case 2:
                    Drive = "업로드 허용";
                    break;
                case 3:
                    Drive = "업로드/다운로드 허용";
                    break;
                case 1024:
                    Drive = "상위정책우선";
                    break;
                case 2048:
                    Drive = "클라이언트설정우선";
                    break;
            }
            return Drive;
        }
    }

    /// <summary>
    /// The raw bit mask, for callers that need the flags rather than the text built by
    /// ShowPerformanceString.
    /// </summary>
    public int ShowPerformance
    {
        get { return _policy.Performance; }
    }

    /// <summary>
    /// Builds a comma-separated list from the low five flag bits; a mask of 0 alone returns a fixed
    /// label.
    /// </summary>
    public string ShowPerformanceString
    {
        get
        {
            string Performance = "";
            if (_policy.Performance == 0)
                return "허용안함";

            if ((_policy.Performance & 0x00000001) == 0x00000001)
                Performance += "Show Wallpaper ,";
            if ((_policy.Performance & 0x00000002) == 0x00000002)
                Performance += "Enable Full Window Drag ,";
            if ((_policy.Performance & 0x00000004) == 0x00000004)
                Performance += "Enable Menu Animation ,";
            if ((_policy.Performance & 0x00000008) == 0x00000008)
                Performance += "Enable Themes ,";
            if ((_policy.Performance & 0x00000010) == 0x00000010)
                Performance += "Enable Font Smoothing ,";

            // Each flag appends a trailing " ,", so the last two characters are cut: for 0x05,
            // "Show Wallpaper ,Enable Menu Animation ," becomes "Show Wallpaper ,Enable Menu
            // Animation".
            if (Performance.Length >= 2)
                Performance = Performance.Substring(0, Performance.Length - 2);

            // Bit 0x400 adds its suffix after the trim, so 0x401 gives "Show Wallpaper (상속)" and
            // 0x400 alone gives just " (상속)" with its leading space. Bits not tested here, such as
            // 0x20, add nothing.
            if((_policy.Performance & 0x00000400) == 0x00000400)
                Performance += " (상속)";

            return Performance;
        }
    }
    /// <summary>
    /// Codes are single bits from 1 to 32, plus 0 for the first label and the two special values. A
    /// combined value such as 3 matches no case and returns empty.
    /// </summary>
    public string ShowResolution
    {
        get
        {
            string Resolution = "";
            switch (_policy.Resolution)
            {
                case 0:
                    Resolution = "전체화면";
                    break;
                case 1:
                    Resolution = "640 x 480";
                    break;
                case 2:
                    Resolution = "800 x 600";
                    break;
                case 4:
                    Resolution = "1024 x 768";
                    break;
                case 8:
                    Resolution = "1366 x 768";
                    break;
                case 16:
                    Resolution = "1600 x 900";
                    break;
                case 32:
                    Resolution = "1920 x 1080";
                    break;
                case 1024:
                    Resolution = "상위정책우선";
                    break;
                case 2048:
                    Resolution = "클라이언트설정우선";
                    break;
            }
            return Resolution;
        }
    }
    /// <summary>
    /// Codes 0 and 1 carry the opposite labels from ShowAutoUpdate. The default branch gives every
    /// unlisted code the same label as 1, so this property never returns empty.
    /// </summary>
    public string ShowSound
    {
        get
        {
            string Sound = "";
            switch (_policy.Sound)
            {
                case 0:
                    Sound = "사용함";
                    break;
                case 1:
                    Sound = "사용안함";
                    break;
                case 1024:
                    Sound = "상위정책우선";
                    break;
                case 2048:
                    Sound = "클라이언트설정우선";
                    break;
                default:
                    Sound = "사용안함";
                    break;
            }
            return Sound;
        }
    }
}
