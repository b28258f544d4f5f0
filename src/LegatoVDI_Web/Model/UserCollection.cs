/*
 * Holds one user's identity, group, VM count, role and policy for display, and turns the policy's
 * integer codes into the Korean labels shown to users. UserCollection is an observable list of
 * such items. Values are fixed at construction. Each Show label getter switches on one
 * PolicyStruct field and returns the label for known codes, with 1024 and 2048 mapped to the two
 * priority labels where a setting supports them.
 */
using System.Collections.ObjectModel;
namespace LegatoVDI_Web.Model
{
    public class UserCollection : ObservableCollection<UserItem>
    {
        public UserCollection()
        {
        }
    }

    /// <summary>
    /// Read-only view model: fields are set once in the constructor, and no setter or method
    /// changes them afterwards.
    /// </summary>
    public class UserItem
    {
        private string _phone;
        private int _uid;
        private string _Upn;
        private string _userName;
        /// <summary>
        /// Policy given at construction; ShowPolicyID and every label getter read from this one
        /// value.
        /// </summary>
        private PolicyStruct _policy;
        private string _groupName;
        private int _vmCount;
        private string _firstName;
        private string _lastName;
        private int _role;

        /// <summary>
        /// Stores every argument as given, with no checks; the GUID argument becomes the integer
        /// returned by ShowUID.
        /// </summary>
        public UserItem(int GUID, string Upn, string UserName, string FirstName, string LastName, int VMCount, string GroupName, PolicyStruct policy, string Phone, int Role)
        {
            _uid = GUID;
            _Upn = Upn;
            _userName = UserName;
            _groupName = GroupName;
            _policy = policy;
            _vmCount = VMCount;
            _firstName = FirstName;
            _lastName = LastName;
            _phone = Phone;
            _role = Role;
        }
        /// <summary>
        /// Role is kept as the integer given; no label mapping happens here.
        /// </summary>
        public int ShowRole
        {
            get
            {
                return _role;
            }
        }
        public string ShowPhone
        {
            get
            {
                return _phone;
            }
        }

        public int ShowUID
        {
            get
            {
                return _uid;
            }
        }

        /// <summary>
        /// VM count as supplied; nothing here recomputes it.
        /// </summary>
        public int ShowVMCount
        {
            get
            {
                return _vmCount;
            }
        }

        /// <summary>
        /// Exposes the whole policy, so callers can read codes that have no label getter here.
        /// </summary>
        public PolicyStruct GetPolicy { get { return _policy; } }

        public string ShowUpn
        {
            get { return _Upn; }
        }

        public string ShowUserName
        {
            get { return _userName; }
        }

        /// <summary>
        /// FirstName and Lastname return the raw name parts, separate from ShowUserName, which
        /// holds the value passed in as UserName.
        /// </summary>
        public string FirstName { get { return _firstName; } }

        public string Lastname { get { return _lastName; } }

        public string ShowGroupName
        {
            get { return _groupName; }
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
        /// Codes 0, 1, 2 and 1024 have labels, matching PolicyPermission; any other code, 2048
        /// included, gives an empty string.
        /// </summary>
        public string ShowPermission
        {
            get
            {
                string value_string="";
               switch(_policy.Permission){
                    case 0:
                       value_string = "접속불가";
                       break;
                    case 1:
                       value_string = "내부접속";
                       break;
                    case 2:
                       value_string = "외부접속";
                       break;
                    case 1024:
                       value_string = "상위정책우선";
                       break;
                }
                return value_string;
            }
            
        }

        /// <summary>
        /// Follows the PolicyBool codes: 0 and 1 map to the off and on labels, 1024 and 2048 to the
        /// priority labels, and an unknown code to an empty string.
        /// </summary>
        public string ShowAutoUpdate
        {
            get
            {
                string value_string = "";
                switch (_policy.AutoUpdate)
                {
                    case 0:
                        value_string = "사용안함";
                        break;
                    case 1:
                        value_string = "사용함";
                        break;
                    case 1024:
                        value_string = "상위정책우선";
                        break;
                    case 2048:
                        value_string = "클라이언트설정우선";
                        break;
                }
                return value_string;
            }
        }
        /// <summary>
        /// Clipboard codes 0 to 3 each have a direction label, with 3 meaning both directions, and
        /// 1024 and 2048 map to the priority labels; anything else, such as 4, returns an empty
        /// string.
        /// </summary>
        public string ShowPolicyClipBoard
        {
            get
            {
                //0 => Denied
                //1 => Download
                //2 => Upload
                //3 => UpDown
                string value_string = "";
                switch(_policy.Clipboard){
                    case 0:
                        value_string = "허용안함";
                        break;
                    case 1:
                        value_string = "다운로드 허용";
                        break;
                    case 2:
                        value_string = "업로드 허용";
                        break;
                    case 3:
                        value_string = "업로드/다운로드 허용";
                        break;
                    case 1024:
                        value_string = "상위정책우선";
                        break;
                    case 2048:
                        value_string = "클라이언트설정우선";
                        break; 
                }
                return value_string;
            }
        }
        /// <summary>
        /// Uses the same code-to-label table as ShowPolicyClipBoard, applied to the Drive field.
        /// </summary>
        public string ShowPolicyDrive
        {
            get
            {
                //0 => Denied
                //1 => Download
                //2 => Upload
                //3 => UpDown
                string value_string = "";
                switch (_policy.Drive)
                {
                    case 0:
                        value_string = "허용안함";
                        break;
                    case 1:
                        value_string = "다운로드 허용";
                        break;
                    case 2:
                        value_string = "업로드 허용";
                        break;
                    case 3:
                        value_string = "업로드/다운로드 허용";
                        break;
                    case 1024:
                        value_string = "상위정책우선";
                        break;
                    case 2048:
                        value_string = "클라이언트설정우선";
                        break;
                }
                return value_string;
            }
        }
        /// <summary>
        /// Returns the raw integer, with no label mapping.
        /// </summary>
        public int ShowPerformance
        {
            get { return _policy.Performance; }
        }
        //숫자
        //전체화면 == 0
        //640 * 480 == 1
        //800 x 600 == 2
        //1024 * 768 == 4
        //1366 * 768 == 8
        //1600 * 900 == 16
        //1920 * 1080 == 32
        //상위정책 우선 == 1024
        //클라이언트 설정 우선 == 2048
        public string ShowResolution
        {
            // Resolution codes are single bits, so each matches one case: 8 yields "1366 x 768",
            // while a combination such as 12 matches no case and gives an empty string.
            get
            {
                string value_string = "";
                switch (_policy.Resolution)
                {
                    case 0:
                        value_string = "전체화면";
                        break;
                    case 1:
                        value_string = "640 x 480";
                        break;
                    case 2:
                        value_string = "800 x 600";
                        break;
                    case 4:
                        value_string = "1024 x 768";
                        break;
                    case 8:
                        value_string = "1366 x 768";
                        break;
                    case 16:
                        value_string = "1600 x 900";
                        break;
                    case 32:
                        value_string = "1920 x 1080";
                        break;
                    case 1024:
                        value_string = "상위정책우선";
                        break;
                    case 2048:
                        value_string = "클라이언트설정우선";
                        break;
                }
                return value_string;
            }
        }
        public string ShowSound
        {
            // Sound has a default branch, so unlike the other label getters it never returns an
            // empty string: any unlisted code, 5 for example, yields "사용안함", the same label as
            // code 1.
            get
            {
                string value_string = "";
                switch (_policy.Sound)
                {
                    case 0:
                        value_string = "사용함";/*Enable*/
                        break;
                    case 1:
                        value_string = "사용안함";/*Disable*/
                        break;
                    case 1024:
                        value_string = "상위정책우선";/*Group*/
                        break;
                    case 2048:
                        value_string = "클라이언트설정우선";/*Personal*/
                        break;
                    default:
                        value_string = "사용안함";
                        break;

                }
                return value_string;
            }
        }
    }
}
