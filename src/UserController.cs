/*
 * Manages directory users through one ADUserController per instance: add, delete, list, and
 * per-field updates that each wrap a single controller call and rethrow its exception. The two
 * list methods read the same columns from each row and build UserItem objects. They use the user's
 * own policy when the row has a GPID and the group's policy otherwise. ModifyUser runs the field
 * updates in a fixed order, after checking the display name and any new password. CheckedPassword
 * turns the controller's exception-based check into a boolean.
 */
using System;
using System.Web;
using System.Data;
using LegatoVDI_Web.Model;

public class UserController : IUserController
{
    private ADUserController controller = new ADUserController();

    public UserController()
    {

    }

    public void ImportUser()
    {
        
    }

    /// <summary>
    /// Passes all seven values straight through, including the plain password; nothing is checked
    /// here before the call.
    /// </summary>
    public void AddUser(string pUpn, string pPassword, string pFirstName, string pLastName, string DisplayName, string pPhone, string pGUID)
    {
        try
        {
            controller.Add(pUpn, pPassword, pFirstName, pLastName, DisplayName, pPhone, pGUID);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void DeleteUser(string pUpn)
    {
        try
        {
            controller.Delete(pUpn);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// 사용자 리스트 조회
    /// </summary>
    /// <returns>UserCollection</returns>
    public UserCollection GetUserList()
    {
        DataTable tDataTable;
        UserCollection uCollection = new UserCollection();

        // Unlike the modify methods, this has no try block, so controller and conversion
        // exceptions propagate as thrown.
        tDataTable = controller.GetUserList();

        foreach (DataRow row in tDataTable.Rows)
        {
            int GUID = Convert.ToInt32(row["GUID"].ToString());
            string UPN = row["UPN"].ToString();
            string DisplayName = row["DisplayName"].ToString();
            string ParentGroup = row["GroupName"].ToString();
            string FirstName = row["FirstName"].ToString();
            string LastName = row["LastName"].ToString();
            string Phone = row["Phone"].ToString();
            // Always 0 here; no assignment count is read from the row.
            int AssignedCnt = 0;
            int Role = Convert.ToInt32(row["Role"].ToString());

            PolicyStruct Policy = new PolicyStruct();
            // An empty GPID cell makes ID and name come from the group columns: for GPID "" and
            // GroupGPID "7", the result is PolicyID 7 with the name from GroupPolicyGroupName. The
            // other settings are read from the same columns in both cases.
            Policy.PolicyID = string.IsNullOrEmpty(row["GPID"].ToString()) ? Convert.ToInt32(row["GroupGPID"].ToString()) : Convert.ToInt32(row["GPID"].ToString());
            Policy.PolicyName = string.IsNullOrEmpty(row["GPID"].ToString()) ? row["GroupPolicyGroupName"].ToString() : row["PolicyGroupName"].ToString();
            // A DBNull in any of these columns becomes "" and makes Convert.ToInt32 throw
            // FormatException.
            Policy.Clipboard = Convert.ToInt32(row["ClipBoard"].ToString());
            Policy.Drive = Convert.ToInt32(row["Drive"].ToString());
            Policy.Sound = Convert.ToInt32(row["Sound"].ToString());
            Policy.Performance = Convert.ToInt32(row["Performance"].ToString());
            Policy.AutoUpdate = Convert.ToInt32(row["AutoUpdate"].ToString());
            Policy.Permission = Convert.ToInt32(row["Permission"].ToString());
            Policy.Resolution = Convert.ToInt32(row["Resolution"].ToString());


            UserItem u = new UserItem(GUID, UPN, DisplayName,
                                    FirstName, LastName, AssignedCnt,
                                    ParentGroup, Policy, Phone, Role);
            uCollection.Add(u);
        }

        return uCollection;
    }

    /// <summary>
    /// 사용자 목록 조회
    /// </summary>
    /// <returns>UserCollection</returns>
    public UserCollection GetUserListOfGroup(int gUID)
    {
        // Builds rows exactly as GetUserList does, but asks the controller only for members of
        // group gUID; the same fallback from user GPID to group GPID applies.
        DataTable tDataTable;
        UserCollection uCollection = new UserCollection();

        tDataTable = controller.GetUserListOfGroup(gUID);

        foreach (DataRow row in tDataTable.Rows)
        {
            int GUID = Convert.ToInt32(row["GUID"].ToString());
            string UPN = row["UPN"].ToString();
            string DisplayName = row["DisplayName"].ToString();
            string ParentGroup = row["GroupName"].ToString();
            string FirstName = row["FirstName"].ToString();
            string LastName = row["LastName"].ToString();
            string Phone = row["Phone"].ToString();
            int Role = Convert.ToInt32(row["Role"].ToString());
            int AssignedCnt = 0;

            PolicyStruct Policy = new PolicyStruct();
            Policy.PolicyID = string.IsNullOrEmpty(row["GPID"].ToString()) ? Convert.ToInt32(row["GroupGPID"].ToString()) : Convert.ToInt32(row["GPID"].ToString());
            Policy.PolicyName = string.IsNullOrEmpty(row["GPID"].ToString()) ? row["GroupPolicyGroupName"].ToString() : row["PolicyGroupName"].ToString();
            Policy.Clipboard = Convert.ToInt32(row["ClipBoard"].ToString());
            Policy.Drive = Convert.ToInt32(row["Drive"].ToString());
            Policy.Sound = Convert.ToInt32(row["Sound"].ToString());
            Policy.Performance = Convert.ToInt32(row["Performance"].ToString());
            Policy.AutoUpdate = Convert.ToInt32(row["AutoUpdate"].ToString());
            Policy.Permission = Convert.ToInt32(row["Permission"].ToString());
            Policy.Resolution = Convert.ToInt32(row["Resolution"].ToString());


            UserItem u = new UserItem(GUID, UPN, DisplayName,
                                    FirstName, LastName, AssignedCnt,
                                    ParentGroup, Policy, Phone, Role);
            uCollection.Add(u);
        }

        return uCollection;
    }

    /// <summary>
    /// ModifyUser passes its ParentGroup argument as pGUID.
    /// </summary>
    public void ModifyGroup(string pUpn, string pGUID)
    {
        try
        {
            controller.ModifyGroup(pUpn, pGUID);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyPhone(string pUpn, string pPhone)
    {
        try
        {
            controller.ModifyPhone(pUpn, pPhone);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyName(string pUpn, string pFirstName, string pLastName, string DisplayName)
    {
        try
        {
            controller.ModifyName(pUpn, pFirstName, pLastName, DisplayName);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyPolicy(string pUpn, string pGPID)
    {
        try
        {
            controller.ModifyPolicy(pUpn, pGPID);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyRole(string pUpn, int pRole)
    {
        try
        {
            controller.ModifyRole(pUpn, pRole);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyPasswordForce(string pUpn, string pNewPassword)
    {
        try
        {
            controller.ModifyPasswordForce(pUpn, pNewPassword);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyUser(string pUpn, string Password, string FirstName, string LastName, string DisplayName, string Phone, string PolicyID, string ParentGroup)
    {
        try
        {
            // This check runs before any write, so an empty or null DisplayName rejects the whole
            // update with nothing changed.
            if (string.IsNullOrEmpty(DisplayName))
            {
                Exception e = new Exception("표시이름항목이 비어있습니다.");
                throw e;
            }
            // An empty or null Password skips the password step entirely; a non-empty one must
            // pass CheckedPassword before it is forced onto the account.
            if (!string.IsNullOrEmpty(Password))
            {
                if (!CheckedPassword(pUpn, Password))
                {
                    Exception e = new Exception("올바른 패스워드가 아닙니다.");
                    throw e;
                }

                ModifyPasswordForce(pUpn, Password);
            }
            // Name, phone, policy and group are written in this order by separate calls. If one
            // throws, the earlier ones stay applied and the later ones are skipped.
            ModifyName(pUpn, FirstName, LastName, DisplayName);
            ModifyPhone(pUpn, Phone);
            ModifyPolicy(pUpn, PolicyID);
            ModifyGroup(pUpn, ParentGroup);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Returns true when controller.CheckPassword completes and false on any exception, so a
    /// network or service failure also reads as an invalid password.
    /// </summary>
    public bool CheckedPassword(string pUpn, string Password)
    {
        try
        {
            controller.CheckPassword(pUpn, Password);
            return true;
        }
        catch
        {
            return false;
        }
    }
}
