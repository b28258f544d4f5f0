/*
 * Contract for adding, modifying and listing admin accounts, where a role is given as an int and
 * the list comes back as a UserCollection.
 */
using LegatoVDI_Web.Model;

public interface IAdminController
{
    void AddAdmin(string pId, string pPassword, int pRole, string pFirstName, string pLastName, string DisplayName, string pPhone);
    void ModifyAdmin(string ModifyAdmin, string Password, string FirstName, string LastName, string DisplayName, string Phone);
    UserCollection GetAdminList();
}
