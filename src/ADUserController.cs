/*
 * Exposes user and administrator operations of the user web service: listing users, admins and
 * group members, adding and deleting accounts, and changing group, phone, name, policy, role and
 * password. Every method calls the shared proxy, wraps the reply in a GarverenDocument and treats
 * a null Message as success. List methods then return the document's Value table. The others
 * return void, so a caller learns of a failure only from the exception that carries the reply's
 * Message text, which the catch blocks pass on.
 */
using System;
using System.Data;
using LegatoVDI_Web.Common;


public class ADUserController
{
    /// <summary>
    /// Created with the controller and reused by every call on it; no method resets or replaces it.
    /// </summary>
    WS_ADUser.ADUser user = new WS_ADUser.ADUser();

    /// <summary>
    /// Returns the reply's table; if the service sets a Message, that text is raised as an
    /// exception instead and no table is returned.
    /// </summary>
    public DataTable GetUserList()
    {
        try
        {
            string res = user.List();
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message == null) return document.Value;
            else
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    public DataTable ListAdmin()
    {
        try
        {
            string res = user.ListAdmin();
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message == null) return document.Value;
            else
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    /// <summary>
    /// Passes all seven values to the proxy unchanged; nothing is validated or trimmed here, so an
    /// empty or null field is handed on as is.
    /// </summary>
    public void Add(string pUpn, string pPassword, string pFirstName, string pLastName, string DisplayName
                                    , string pPhone, string pGUID)
    {
        try
        {
            string res = user.Add(pUpn, pPassword, pFirstName, pLastName, DisplayName, pPhone, pGUID);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    /// <summary>
    /// Unlike Add, this takes an identifier plus a numeric role and no group argument; the role
    /// integer is sent as given, with no range check.
    /// </summary>
    public void AddAdmin(string pId, string pPassword, int pRole, string pFirstName, string pLastName, string DisplayName
                                    , string pPhone)
    {
        try
        {
            string res = user.AddAdmin(pId, pPassword, pRole, pFirstName, pLastName, DisplayName, pPhone);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    /// <summary>
    /// Returns nothing on success; a failure from the service shows up only as an exception with
    /// the reply's Message.
    /// </summary>
    public void Delete(string pUpn)
    {
        try
        {
            string res = user.Delete(pUpn);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    /// <summary>
    /// The integer group ID is turned into its decimal string before the call, so 12 is sent as
    /// "12".
    /// </summary>
    public DataTable GetUserListOfGroup(int gID)
    {
        try
        {
            string res = user.ListOfGroup(gID.ToString());
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message == null) return document.Value;
            else
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    /// <summary>
    /// Sends the UPN and the group identifier; a reply without a Message counts as success.
    /// </summary>
    public void ModifyGroup(string pUpn, string pGUID)
    {
        try
        {
            string res = user.ModifyGroup(pUpn, pGUID);
            GarverenDocument document = new GarverenDocument(res);

            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    public void ModifyPhone(string pUpn, string pPhone)
    {
        try
        {
            string res = user.ModifyPhone(pUpn, pPhone);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    public void ModifyName(string pUpn, string pFirstName, string pLastName, string DisplayName)
    {
        try
        {
            string res = user.ModifyName(pUpn, pFirstName, pLastName, DisplayName);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }

    /// <summary>
    /// The policy identifier is a string here and is passed through untouched.
    /// </summary>
    public void ModifyPolicy(string pUpn, string pGPID)
    {
        try
        {
            string res = user.ModifyPolicy(pUpn, pGPID);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }

    public void ModifyRole(string pUpn, int pRole)
    {
        try
        {
            string res = user.ModifyRole(pUpn, pRole);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    /// <summary>
    /// Sends the new password as given; this method does no strength or length check.
    /// </summary>
    public void ModifyPasswordForce(string pUpn, string Password)
    {
        try
        {
            string res = user.ModifyPasswordForce(pUpn, Password);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }
    /// <summary>
    /// Has no return value, so the outcome of the check reaches the caller only through whether an
    /// exception built from the reply's Message is thrown.
    /// </summary>
    public void CheckPassword(string pUpn, string Password)
    {
        try
        {
            string res = user.CheckPassword(pUpn, Password);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        { throw ex; }
    }    
}
