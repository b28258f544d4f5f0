/*
 * Observable list of groups, where each GroupItem keeps its ID, parent ID, name and a PolicyStruct
 * holding only the policy name and the clipboard and drive codes. Those two codes become labels
 * through the same 0 to 3 table used elsewhere, without the 1024 and 2048 entries.
 */
using System.Web;
using System.Collections.ObjectModel;

namespace LegatoVDI_Web.Model
{
    public class GroupCollection : ObservableCollection<GroupItem>
    {
        public GroupCollection()
        { }
    }

    public class GroupItem
    {
        int _gUID;
        string _groupName;
        PolicyStruct _policy;
        int _parentID;

        /// <summary>
        /// Only PolicyName, Clipboard and Drive of _policy are set here; this class never assigns
        /// its other members.
        /// </summary>
        public GroupItem(int gUid, int parentUid, string GroupName, string PolicyName, int Drive, int Clipboard)
        {
            _gUID = gUid;
            _parentID = parentUid;
            _policy.Clipboard = Clipboard;
            _policy.Drive = Drive;
            _policy.PolicyName = PolicyName;
            _groupName = GroupName;
        }

        public PolicyStruct GetPolicy
        {
            get { return _policy; }
        }

        /// <summary>
        /// The only settable property, so an item's ID can change after it is added to a collection
        /// while its other fields cannot.
        /// </summary>
        public int ShowGUID
        {
            set { _gUID = value; }
            get { return _gUID; }
        }

        public string ShowGroupName
        {
            get { return _groupName; }
        }

        public int ShowParentID
        {
            get { return _parentID; }
        }

        public string ShowPolicyName
        {
            get { return _policy.PolicyName; }
        }

        /// <summary>
        /// Codes 0 to 3 get labels; anything else, including 1024 and 2048, returns the empty
        /// string.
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
                }
                return clipBoard;
            }
        }

        /// <summary>
        /// Uses the same table as ShowPolicyClipBoard, applied to Drive.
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
                }
                return Drive;
            }
        }
    }
}
