/*
 * Contract for user maintenance keyed by a UPN string, covering field-by-field updates, an
 * all-in-one ModifyUser, adding, importing, deleting and listing users.
 */
using LegatoVDI_Web.Model;

public interface IUserController
{
    void ImportUser();
    void DeleteUser(string pUpn);
    /// <summary>
    /// The group is given here as a string, while GetUserListOfGroup takes an int gUID.
    /// </summary>
    void ModifyGroup(string pUpn, string pGUID);
    void ModifyPhone(string pUpn, string pPhone);
    void ModifyName(string pUpn, string pFirstName, string pLastName, string DisplayName);
    void ModifyPolicy(string pUpn, string pGPID);
    void ModifyRole(string pUpn, int pRole);
    /// <summary>
    /// Takes every editable value in one call, including policy and parent group, in place of the
    /// separate Modify methods.
    /// </summary>
    void ModifyUser(string ModifyUser, string Password, string FirstName, string LastName, string DisplayName, string Phone, string PolicyID, string ParentGroup);
    void AddUser(string pUpn, string pPassword, string pFirstName, string pLastName, string DisplayName, string pPhone, string pGUID);
    UserCollection GetUserList();
    UserCollection GetUserListOfGroup(int gUID);
}
