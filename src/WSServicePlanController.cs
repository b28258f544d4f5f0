/*
 * Calls the service-plan web service and turns each XML reply into either nothing or an exception.
 * Every method sends its arguments to the matching ServicePlan call and parses the returned string
 * with GarverenDocument. Whenever the reply has a Message, it throws a new Exception carrying that
 * text; the Code is not consulted. List is the only method that returns data: the DataTable built
 * from the reply's Value element.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WS_ServicePlan;

using System.Data;
using System.Data.SqlClient;

using LegatoVDI_Web.Common;

/// <summary>
/// WSServicePlanController에 대한 요약 설명입니다.
/// </summary>
public class WSServicePlanController
{
    /// <summary>
    /// Created with the controller and reused by every method below.
    /// </summary>
    WS_ServicePlan.ServicePlan servicePlan = new ServicePlan();

    public WSServicePlanController()
    {
    }

    public void Add(string pName, string pHSID, string pGHID, string pSTID, string pGSTID, string pVTID, string pIPID, string pCLID,
        int pCPUCore, int pMemory, string pNICName)
    {
        try
        {
            // A reply that is not well-formed XML makes the GarverenDocument constructor throw
            // XmlException, which reaches the caller through the rethrow.
            string strXML = servicePlan.Add(pName, pHSID, pGHID, pSTID, pGSTID, pVTID, pIPID, pCLID, pCPUCore, pMemory, pNICName);
            GarverenDocument doc = new GarverenDocument(strXML);

            // Only a Message delivered as a single CDATA section counts, so a reply with an error
            // Code but no such Message passes as success.
            if (doc.Message != null)
            {
                // The new exception carries only the message text; the reply's Error and
                // StackTrace are not attached.
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Follows the same request, parse and check pattern as Add, with the plan ID and its new name.
    /// </summary>
    public void ModifyName(string pSPID, string pName)
    {
        try
        {
            string strXML = servicePlan.ModifyName(pSPID, pName);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Sends the plan ID with both host identifiers; the same pattern applies to the storage,
    /// template, IP pool, collection and interface updates below.
    /// </summary>
    public void ModifyHost(string pSPID, string pHSID, string pGHID)
    {
        try
        {
            string strXML = servicePlan.ModifyHost(pSPID, pHSID, pGHID);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyStorage(string pSPID, string pSTID, string pGSTID)
    {
        try
        {
            string strXML = servicePlan.ModifyStorage(pSPID, pSTID, pGSTID);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyVMTemplate(string pSPID, string pVTID)
    {
        try
        {
            string strXML = servicePlan.ModifyVMTemplate(pSPID, pVTID);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyIPPool(string pSPID, string pIPID)
    {
        try
        {
            string strXML = servicePlan.ModifyIPPool(pSPID, pIPID);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void ModifyCollection(string pSPID, string pCLID)
    {
        try
        {
            string strXML = servicePlan.ModifyCollection(pSPID, pCLID);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// CPU core count and memory go as integers and the NIC name as a string, unchanged from the
    /// caller.
    /// </summary>
    public void ModifyInterface(string pSPID, int pCPUCore, int pMemory, string pNICName)
    {
        try
        {
            string strXML = servicePlan.ModifyInterface(pSPID, pCPUCore, pMemory, pNICName);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Deletion reports success only through the absence of a Message; nothing is returned.
    /// </summary>
    public void Delete(string pSPID)
    {
        try
        {
            string strXML = servicePlan.Delete(pSPID);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public void Get(string pSPID)
    {
        try
        {
            string strXML = servicePlan.Get(pSPID);
            GarverenDocument doc = new GarverenDocument(strXML);

            if (doc.Message != null)
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    public System.Data.DataTable List()
    {
        try
        {
            string strXML = servicePlan.List();
            GarverenDocument doc = new GarverenDocument(strXML);

            // Returns doc.Value, which is null when the reply lacks exactly one Value element, so
            // callers can receive a null table even without an error.
            if (doc.Message == null)
            {
                return doc.Value;
            }
            else
            {
                Exception e = new Exception(doc.Message);
                throw e;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }
}
