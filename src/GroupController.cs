/*
 * Turns group data from ADGroupController into GroupItem objects and keeps the static GroupModel
 * cache in step with remote changes. AddGroup, DeleteGroup and ModifyGroup send their change to
 * ADGroupController first and then call GroupModel.RefreshGroupCollection. That call builds a new
 * GroupController and runs GetGroupList, so the cache is replaced by a full reload rather than
 * edited in place. GetGroupList also writes its own result into GroupModel.gCollection.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using LegatoVDI_Web.Model;
using LegatoVDI_Web.Controller.WS_Controller;

/// <summary>
/// GroupController의 요약 설명
/// </summary>
public class GroupController : IGroupController
{
    private ADGroupController controller = new ADGroupController();

	public GroupController()
	{

	}

    public void AddGroup(string pName, string pGPID, string pParentGUID)
    {
        try
        {
            controller.AddGroup(pName, pGPID, pParentGUID);

            // Reached only if the remote add did not throw, so a failed add leaves the cache as it
            // was.
            GroupModel.RefreshGroupCollection();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Deletes the group remotely, then reloads the shared cache, as AddGroup does.
    /// </summary>
    public void DeleteGroup(int gUID)
    {
        try
        {
            controller.DeleteGroup(gUID.ToString());

            GroupModel.RefreshGroupCollection();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    public void ModifyPolicy()
    {
        
    }

    public GroupCollection GetGroupList()
    {
        DataTable DT;
        GroupCollection gCollection = new GroupCollection();

        DT = controller.GetGroupList();

        string GName;
        int GUID, ParentGUID;
        string PolicyGroupName;
        int ClipBoard, Drive;

        GroupItem item;

        foreach (DataRow RW in DT.Rows)
        {
            GName = RW["Name"].ToString();
            GUID = Convert.ToInt32(RW["GUID"].ToString());
            // An empty ParentGUID cell, such as a DBNull whose text is empty, becomes -1. GUID,
            // ClipBoard and Drive have no such guard, so an empty cell in any of them makes
            // Convert.ToInt32 throw FormatException.
            ParentGUID = string.IsNullOrEmpty(RW["ParentGUID"].ToString()) ? -1 : Convert.ToInt32(RW["ParentGUID"].ToString());
            PolicyGroupName = RW["PolicyGroupName"].ToString();
            ClipBoard = Convert.ToInt32(RW["ClipBoard"].ToString());
            Drive = Convert.ToInt32(RW["Drive"].ToString());

            item = new GroupItem(GUID, ParentGUID, GName, PolicyGroupName, Drive, ClipBoard);
            gCollection.Add(item);
        }

        // Every call replaces the shared cache, even when it is called directly.
        GroupModel.gCollection = gCollection;
        return gCollection;
    }

    /// <summary>
    /// Group 수정 : 현재 GroupItem 과 비교해서 다를경우에 컨트롤러 메소드 실행
    /// </summary>
    /// <param name="GroupID"></param>
    /// <param name="ModifiedGroupName"></param>
    /// <param name="ModifyedPolicyID"></param>
    /// <param name="ModifyedParentGroupID"></param>
    public void ModifyGroup(string GroupID, string ModifiedGroupName, string ModifyedPolicyID, string ModifyedParentGroupID)
    {
        try
        {
            // Reading gCollection loads the cache on first use. First() throws
            // InvalidOperationException when no cached group has this ID, and then nothing is sent
            // remotely.
            GroupItem result = GroupModel.gCollection.Where(p => p.ShowGUID.ToString() == GroupID).First();
            
            if (result.ShowGroupName != ModifiedGroupName)
            {
                // Only the name is compared; parent and policy are sent on every call, changed or
                // not.
                controller.ModifyName(GroupID, ModifiedGroupName);
            }
                
            controller.ModifyParent(GroupID, ModifyedParentGroupID);
            controller.ModifyPolicy(GroupID, ModifyedPolicyID);

            GroupModel.RefreshGroupCollection();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}
