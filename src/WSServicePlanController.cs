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
    WS_ServicePlan.ServicePlan servicePlan = new ServicePlan();

    public WSServicePlanController()
    {
    }

    public void Add(string pName, string pHSID, string pGHID, string pSTID, string pGSTID, string pVTID, string pIPID, string pCLID,
        int pCPUCore, int pMemory, string pNICName)
    {
    }

    public void ModifyName(string pSPID, string pName)
    {
    }

    public void ModifyHost(string pSPID, string pHSID, string pGHID)
    {
    }

    public void ModifyStorage(string pSPID, string pSTID, string pGSTID)
    {
    }

    public void ModifyVMTemplate(string pSPID, string pVTID)
    {
    }

    public void ModifyIPPool(string pSPID, string pIPID)
    {
    }

    public void ModifyCollection(string pSPID, string pCLID)
    {
    }

    public void ModifyInterface(string pSPID, int pCPUCore, int pMemory, string pNICName)
    {
    }

    public void Delete(string pSPID)
    {
    }

    public void Get(string pSPID)
    {
    }

    /// <summary>
    /// A reply carrying a Message is treated as a failure even if a table came back; otherwise
    /// Value may be null when the reply has no single Value element.
    /// </summary>
    public System.Data.DataTable List()
    {
        try
        {
            string strXML = servicePlan.List();
            GarverenDocument doc = new GarverenDocument(strXML);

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
            // Rethrowing with "throw e" resets the stack trace to this method.
            throw e;
        }
    }
}
