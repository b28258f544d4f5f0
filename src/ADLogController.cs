/*
 * Forwards work-log writes and work-log and error-log queries to the log web service through one
 * proxy created with each controller. Each reply string is wrapped in a GarverenDocument; a null
 * Message means success, and any other Message becomes an exception with that text. The query
 * methods hand back the document's Value table. AddWorkLog returns nothing, so its only sign of
 * failure is that exception.
 */
using System;
using System.Data;
using System.Web;
using LegatoVDI_Web.Common;

public class ADLogController
{
    /// <summary>
    /// One proxy per controller instance, shared by all three methods.
    /// </summary>
    WS_Log.Log wsLog = new WS_Log.Log();

    public void AddWorkLog(string pLID, string pWorkerID,string pCategory, string pAction, string pDetail)
	{
		try
        {
            string res = wsLog.AddWorkLog(pLID, pWorkerID, pCategory, pAction, pDetail);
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
    /// All filter arguments, dates included, are passed to the service exactly as given; nothing is
    /// parsed or checked here.
    /// </summary>
    public DataTable GetWorkLog(int pEndIID, int pQuantity, string pLID, string pWorkerID
                                        , string pCategory, string pAction, string pStartDate, string pEndDate)
    {
        try
        {
            string res = wsLog.GetWorkLog(pEndIID, pQuantity, pLID, pWorkerID, pCategory
                                                , pAction, pStartDate, pEndDate);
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
    public DataTable GetErrorLog(int pEndIID, int pQuantity, string pCategory, string pStartDate, string pEndDate)
    {
        try
        {
            string res = wsLog.GetErrorLog(pEndIID, pQuantity, pCategory
                                                , pStartDate, pEndDate);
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
