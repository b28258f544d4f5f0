/*
 * Contract for group maintenance, where deletion keys a group by an int while adding and modifying
 * take string identifiers.
 */
using LegatoVDI_Web.Model;

public interface IGroupController
{
    void AddGroup(string pName, string pGPID, string pParentGUID);
    void DeleteGroup(int gUID);
    void ModifyPolicy();
    void ModifyGroup(string GroupID, string ModifiedGroupName, string ModifyedPolicyID, string ModifyedParentGroupID);
    GroupCollection GetGroupList();
}
