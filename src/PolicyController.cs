/*
 * Writes and reads display policies through an ADPolicyController held per instance. Adding
 * creates the policy by name, takes its new GPID from the first returned row, then sets seven
 * properties with one call each. Modifying renames the policy and sets the same seven properties.
 * Listing turns each returned row into a PolicyItem and also stores the whole collection in the
 * static PolicyModel.pCollection.
 */
using System;
using System.Web;
using System.Data;
using LegatoVDI_Web.Model;


public class PolicyController : IPolicyController
{
    LegatoVDI_Web.Controller.WS_Controller.ADPolicyController controller = new LegatoVDI_Web.Controller.WS_Controller.ADPolicyController();

    public void AddPolicy(PolicyStruct policy)
    {
        try
        {
            // The seven property calls run in sequence and this method undoes nothing. An
            // exception from one leaves the new policy with the earlier values set and the later
            // ones untouched.
            string PolicyPID = AddPolicyCategory(policy.PolicyName);
            ModifyValue(PolicyPID, "Permission", policy.Permission);
            ModifyValue(PolicyPID, "Resolution", policy.Resolution);
            ModifyValue(PolicyPID, "Clipboard", policy.Clipboard);
            ModifyValue(PolicyPID, "Drive", policy.Drive);
            ModifyValue(PolicyPID, "Sound", policy.Sound);
            ModifyValue(PolicyPID, "Performance", policy.Performance);
            ModifyValue(PolicyPID, "AutoUpdate", policy.AutoUpdate);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    private string AddPolicyCategory(string policyName)
    {
        DataTable dt = controller.Add(policyName);
        // Throws IndexOutOfRangeException when the returned table has no rows; only the first
        // row's GPID is used.
        DataRow row = dt.Rows[0];
        string pGPID = row["GPID"].ToString();

        return pGPID;
    }

    public void ModifyPolicy(string PolicyPID, PolicyStruct policy)
    {
        try
        {
            // The rename runs first; if it throws, this call changes no property values.
            ModifyName(PolicyPID, policy.PolicyName);
            ModifyValue(PolicyPID, "Permission", policy.Permission);
            ModifyValue(PolicyPID, "Resolution", policy.Resolution);
            ModifyValue(PolicyPID, "Clipboard", policy.Clipboard);
            ModifyValue(PolicyPID, "Drive", policy.Drive);
            ModifyValue(PolicyPID, "Sound", policy.Sound);
            ModifyValue(PolicyPID, "Performance", policy.Performance);
            ModifyValue(PolicyPID, "AutoUpdate", policy.AutoUpdate);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// 정책명 변경
    /// </summary>
    /// <param name="pGPID">개체ID</param>
    /// <param name="pName">변경될 개체명</param>
    private void ModifyName(string pGPID, string pName)
    {
        try
        {
            controller.ModifyName(pGPID, pName);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// 선택한 정책에 대한 특성 값을 설정합니다. (내부)
    /// </summary>
    /// <param name="pID">정책ID</param>
    /// <param name="pProperty">특성</param>
    /// <param name="pValue">설정값</param>
    private void ModifyValue(string pID, string pProperty, int pValue)
    {
        try
        {
            controller.ModifyValue(pID, pProperty, pValue);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void DeletePolicy(int PolicyID)
    {
        try
        {
            // The integer ID is sent as its decimal string, so 42 becomes "42".
            controller.Delete(PolicyID.ToString());
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public PolicyCollection GetPolicyList()
    {
        DataTable tDataTable;
        PolicyCollection pCollection = new PolicyCollection();

        try
        {
            tDataTable = controller.GetPolicyList();

            foreach (DataRow row in tDataTable.Rows)
            {
                // Each numeric column goes through ToString and then Convert.ToInt32, so a DBNull
                // cell becomes "", throws FormatException and aborts the whole list.
                int GPID = Convert.ToInt32(row["GPID"].ToString());
                string Name = row["Name"].ToString();
                int ClipBoard = Convert.ToInt32(row["ClipBoard"].ToString());
                int Drive = Convert.ToInt32(row["Drive"].ToString());
                int Sound = Convert.ToInt32(row["Sound"].ToString());
                int Performance = Convert.ToInt32(row["Performance"].ToString());
                int AutoUpdate = Convert.ToInt32(row["AutoUpdate"].ToString());
                int Permission = Convert.ToInt32(row["Permission"].ToString());
                int Resolution = Convert.ToInt32(row["Resolution"].ToString());

                // Arguments after Name follow the order ClipBoard, Drive, Sound, Performance,
                // AutoUpdate, Permission, Resolution, which differs from the order the setters
                // above use.
                PolicyItem p = new PolicyItem(GPID, Name, ClipBoard, Drive, Sound, Performance, AutoUpdate,Permission, Resolution);
                pCollection.Add(p);
            }
        }
        catch (Exception e)
        {
            throw e;
        }

        // Reached only when every row converts, so the shared static collection is replaced only
        // on success and keeps its previous contents after any failure.
        PolicyModel.pCollection = pCollection;    
        return pCollection;
    }
}
