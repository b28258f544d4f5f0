/*
 * Admin management layer that passes add, modify and list requests to one ADUserController. Only
 * AddAdmin writes work-log entries, on success and on failure; GetAdminList turns the ListAdmin
 * DataTable into a UserCollection.
 */
using System;
using System.Web;
using System.Data;
/// <summary>
/// AdminController에 대한 요약 설명입니다.
/// </summary>
public class AdminController : IAdminController
{
    /// <summary>
    /// Single ADUserController shared by every call on this instance; all directory work goes
    /// through it.
    /// </summary>
    ADUserController controller = new ADUserController();
    ILogController Log = new LogController();

    #region 생성자
	public AdminController()
	{
	}
    #endregion

    #region 인터페이스 구현
    /// <summary>
    /// 관리자 추가
    /// </summary>
    public void AddAdmin(string pId, string pPassword, int pRole, string pFirstName, string pLastName, string DisplayName, string pPhone)
    {
        try
        {
            controller.AddAdmin(pId, pPassword, pRole, pFirstName, pLastName, DisplayName, pPhone);

            // Reached only when the add call returned without throwing.
            Log.WriteWorkLog("admin", Resources.Resource.MSG_ACT_ADD, Resources.Resource.MSG_BEHAIBOR_ADMIN, DisplayName + " 을 추가하였습니다.");
        }
        catch (Exception ex)
        {
            // Failure entry appends the action and failure texts and the exception message to the
            // display name before the caught exception is thrown again.
            Log.WriteWorkLog("admin", Resources.Resource.MSG_ACT_ADD, Resources.Resource.MSG_BEHAIBOR_ADMIN, DisplayName + Resources.Resource.MSG_ACT_ADD + Resources.Resource.MSG_RESULT_FAIL + ":" + ex.Message);
            throw ex;
        }
    }

    /// <summary>
    /// 관리자 수정
    /// </summary>
    public void ModifyAdmin(string ModifyAdmin, string Password, string FirstName, string LastName, string DisplayName, string Phone)
    {
        try
        {

            // A null or empty display name stops the update before any password, name or phone
            // change is made.
            if (string.IsNullOrEmpty(DisplayName))
            {
                Exception e = new Exception("표시이름항목이 비어있습니다.");
                throw e;
            }
            /* 암호 수정 */
            if (!string.IsNullOrEmpty(Password))
            {
                // Password change runs only for a non-empty Password, and CheckPassword comes
                // first, so an exception from it skips the forced change and the name and phone
                // updates.
                controller.CheckPassword(ModifyAdmin, Password);
                controller.ModifyPasswordForce(ModifyAdmin, Password);
            }
          

            /* 표시이름 수정 */
            controller.ModifyName(ModifyAdmin, FirstName, LastName, DisplayName);
            /* 연락처 수정 */
            controller.ModifyPhone(ModifyAdmin, Phone);
        }
        catch (Exception ex)
        {
            throw ex;
        }

    }

    /// <summary>
    /// 관리자 조회
    /// </summary>
    public LegatoVDI_Web.Model.UserCollection GetAdminList()
    {
        DataTable m_dt = controller.ListAdmin();

        LegatoVDI_Web.Model.UserCollection UserList = new LegatoVDI_Web.Model.UserCollection();

        foreach (DataRow dr in m_dt.Rows)
        {
            string UPN = dr["UPN"].ToString();
            string DisplayName = dr["DisplayName"].ToString();
            string FirstName = dr["FirstName"].ToString();
            string LastName = dr["LastName"].ToString();
            string Phone = dr["Phone"].ToString();

            LegatoVDI_Web.Model.PolicyStruct m_Ps = new LegatoVDI_Web.Model.PolicyStruct();
            
            // Each row becomes a UserItem with a fresh default PolicyStruct and fixed numeric and
            // empty-string values for the fields not read from the row.
            LegatoVDI_Web.Model.UserItem User = new LegatoVDI_Web.Model.UserItem(0, UPN, DisplayName, FirstName, LastName, 0, "", m_Ps, Phone,1);

            UserList.Add(User);
        }

        return UserList;
    }


    #endregion
}
