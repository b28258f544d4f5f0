/*
 * Wraps the IP pool web service: creating a pool from an address range and network settings,
 * renaming and deleting it, and reading one pool, all pools, or a pool's addresses split into all,
 * in use and not in use. Each reply goes through GarverenDocument, with a null Message meaning
 * success. Reads return the Value table. Writes return void and surface a non-null Message only as
 * an exception carrying its text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using LegatoVDI_Web.Common;

public class WSIPPoolController
{
    /// <summary>
    /// Single proxy created with the controller and reused for every call.
    /// </summary>
    WS_IPPool.IPPool ipPool = new WS_IPPool.IPPool();

    /// <summary>
    /// All addresses are plain strings passed on unchecked; the range, subnet, gateway and both DNS
    /// values are not parsed or compared here, so a start address above the end address still
    /// reaches the service.
    /// </summary>
    public void Add(string pName, string pStartIP, string pEndIP, string pSubnet
                    , string pGateway, string pDNS1, string pDNS2, int pVLan)
    {
        try
        {
            string res = ipPool.Add(pName, pStartIP, pEndIP, pSubnet, pGateway, pDNS1, pDNS2, pVLan);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex) { throw ex; }
    }
    /// <summary>
    /// Renames the pool given by pIPID; the new name is not checked here.
    /// </summary>
    public void ModifyName(string pIPID, string pName)
    {
        try
        {
            string res = ipPool.ModifyName(pIPID, pName);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex) { throw ex; }
    }
    /// <summary>
    /// Deletes by ID; an error Message in the reply becomes the thrown exception.
    /// </summary>
    public void Delete(string pIPID)
    {
        try
        {
            string res = ipPool.Delete(pIPID);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message != null)
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex) { throw ex; }
    }
    /// <summary>
    /// Looks up one pool by its ID string and returns the reply table for it.
    /// </summary>
    public DataTable Get(string pIPID)
    {
        try
        {
            string res = ipPool.Get(pIPID);
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message == null) return document.Value;
            else
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex) { throw ex; }
    }
    public DataTable List()
    {
        try
        {
            string res = ipPool.List();
            GarverenDocument document = new GarverenDocument(res);
            if (document.Message == null) return document.Value;
            else
            {
                Exception ex = new Exception(document.Message);
                throw ex;
            }
        }
        catch (Exception ex) { throw ex; }
    }
    /// <summary>
    /// IPList, IPUsingList and IPNotUseList share one pattern and differ only in the service method
    /// they call; each takes the pool ID.
    /// </summary>
    public DataTable IPList(string pIPID)
    {
        try
        {
            string res = ipPool.IPList(pIPID);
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
    public DataTable IPUsingList(string pIPID)
    {
        try
        {
            string res = ipPool.IPUsingList(pIPID);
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
    public DataTable IPNotUseList(string pIPID)
    {
        try
        {
            string res = ipPool.IPNotUseList(pIPID);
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
}
