/*
 * Reads VM lists through web service proxies held per controller: all VMs, the VMs of one UPN, and
 * the deletion list filtered by a state string. Each reply is parsed as a GarverenDocument. The
 * method returns its Value table when Message is null and otherwise throws an exception with the
 * Message text.
 */
using System;
using System.Data;
using LegatoVDI_Web.Common;

public class WSVMCategoryController
{
    WS_VM.VM vm = new WS_VM.VM();
    WS_VMDelete.VMDelete vmDelete = new WS_VMDelete.VMDelete();
    WS_VMCreate.VMCreate vmCreate = new WS_VMCreate.VMCreate();
    public DataTable GetVMList()
    {
        try
        {
            string res = vm.List();
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message == null) return document.Value;
            else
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
    /// <summary>
    /// The UPN is sent as given, with no trimming or case change.
    /// </summary>
    public DataTable GetListOfUpn(string UPN)
    {
        
        try
        {
            string res = vm.ListOfUpn(UPN);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message == null) return document.Value;
            else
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
    /// <summary>
    /// Omitting state passes the default empty string on to the delete service unchanged.
    /// </summary>
    public DataTable GetDeleteList(string state = "")
    {
        try
        {
            string res = vmDelete.List(state);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message == null) return document.Value;
            else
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
}
