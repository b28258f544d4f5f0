/// <summary>
/// WSStorageController의 요약 설명
/// </summary>
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;

using WS_Storage;
using LegatoVDI_Web.Common;

/// <summary>
/// Each method calls one operation of the WS_Storage service, which answers with an XML string, and
/// parses the reply with GarverenDocument. A non-null Message in that document marks failure and is
/// thrown as a plain Exception; otherwise the get and list methods return Doc.Value.
/// </summary>
public class WSStorageController
{
    /// <summary>
    /// One service proxy is created per controller instance and shared by all of its calls.
    /// </summary>
    private Storage storage = new Storage();

    public WSStorageController()
    {
        
    }

    /// <summary>
    /// DataInterface Storage 추가
    /// </summary>
    /// <param name="pName"></param>
    /// <param name="pComputerName"></param>
    /// <param name="pType"></param>
    /// <param name="pPath"></param>
    public void Add(string pName, string pComputerName, string pType, string pPath)
    {
        try
        {
            // The reply is parsed even though Add returns no data, because a failure is reported
            // only through its Message.
            string XMLDocument = storage.Add(pName, pComputerName, pType, pPath);
            GarverenDocument Doc = new GarverenDocument(XMLDocument);


            // Any non-null Message, including an empty one, counts as failure.
            if (Doc.Message != null)
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        {
            // The rethrow also passes on exceptions from the service call and from parsing, not
            // only the Message exception built above.
            throw ex;
        }

    }

    /// <summary>
    /// DataInterface Storage 수정
    /// </summary>
    /// <param name="pSTID"></param>
    /// <param name="pName"></param>
    public void ModifyName(string pSTID, string pName)
    {

        try
        {
            string XMLDocument = storage.ModifyName(pSTID, pName);
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            if (Doc.Message != null)
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }

    }

    /// <summary>
    /// DataInterface Storage 수정
    /// </summary>
    /// <param name="pSTID"></param>
    /// <param name="pGroup"></param>
    public void ModifyGroup(string pSTID, string pGroup)
    {

        try
        {
            // Works on one storage, identified by pSTID. ModifyGroupName instead takes a group's
            // current name and its new name.
            string XMLDocument = storage.ModifyGroup(pSTID, pGroup);
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            if (Doc.Message != null)
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }

    }

    public void ModifyGroupName(string pGroupName, string pNewGroupName)
    {
        try
        {
            // No storage ID is involved; the group is found by its current name.
            string XMLDocument = storage.ModifyGroupName(pGroupName, pNewGroupName);
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            if (Doc.Message != null)
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// DataInterface Storage 삭제
    /// </summary>
    /// <param name="pSTID"></param>
    public void Delete(string pSTID)
    {
        try
        {
            // Only the ID is sent. Success returns nothing, and failure throws.
            string XMLDocument = storage.Delete(pSTID);
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            if (Doc.Message != null)
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// DataInterface Storage 검색
    /// </summary>
    /// <param name="pSTID"></param>
    public DataTable GetStorage(string pSTID)
    {
        try
        {
            string XMLDocument = storage.Get(pSTID);
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            if (Doc.Message != null)
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }

            // Reached only when Message is null, so the caller gets either the parsed table or an
            // exception.
            return Doc.Value;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// DataInterface Storage 그룹검색
    /// </summary>
    /// <param name="pGroup"></param>
    public DataTable ListOfGroup(string pGroup)
    {
        try
        {
            string XMLDocument = storage.ListOfGroup(pGroup);
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            DataTable DT;
            // The same check as above, written as if/else; the table is returned only on success.
            if (Doc.Message == null)
            {
                DT = Doc.Value;
            }
            else
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }

            return DT;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// DataInterface Storage 전체검색
    /// </summary>
    public DataTable List()
    {
        try
        {
            // No filter is given, so the whole storage list is requested.
            string XMLDocument = storage.List();
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            DataTable DT;
            if (Doc.Message == null)
            {
                DT = Doc.Value;
            }
            else
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }

            return DT;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// DataInterface StorageGroup 전체검색
    /// </summary>
    public DataTable GroupList()
    {
        try
        {
            // Lists storage groups, with the same failure handling as the other list methods.
            string XMLDocument = storage.GroupList();
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            DataTable DT;
            if (Doc.Message == null)
            {
                DT = Doc.Value;
            }
            else
            {
                Exception ex = new Exception(Doc.Message);
                throw ex;
            }

            return DT;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

}
