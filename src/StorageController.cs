/*
 * Storage layer over a WSStorageController: GetStorageList maps storage rows to StorageItem
 * objects and GetGroupList maps group rows to StorageGroupItem objects, each into its own
 * collection. Both create the result collection before calling the service, so an empty table
 * returns an empty collection, and any exception leaves through the catch with nothing returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

/// <summary>
/// StorageController에 대한 요약 설명입니다.
/// </summary>
public class StorageController : IStorageController
{
    WSStorageController controller = new WSStorageController();
    #region 생성자
	public StorageController()
	{
		
	}
    #endregion

    #region 인터페이스 구현

    /// <summary>
    /// 스토리지 목록 조회
    /// </summary>
    public StorageCollection GetStorageList()
    {
        DataTable m_dt;

        StorageCollection storage = new StorageCollection();

        try
        {
            m_dt = controller.List();

            foreach (DataRow dr in m_dt.Rows)
            {
                string StorageID = dr["STID"].ToString();
                string Name = dr["Name"].ToString();
                string Group = dr["Group"].ToString();
                string Path = dr["Path"].ToString();
                string Type = dr["Type"].ToString();
                // The TotalSize column is passed on as Size, as bare text; StorageItem appends
                // "GB" only when it is displayed.
                string Size = dr["TotalSize"].ToString();
                string UsingSpace = dr["UsingSpace"].ToString();
                string State = dr["State"].ToString();
                string StateDetail = dr["StateDetail"].ToString();
                string CreateDate = dr["CreateDate"].ToString();
                string ModifyDate = dr["ModifyDate"].ToString();
                string UpdateDate = dr["UpdateDate"].ToString();

                // Twelve values passed by position in the StorageItem constructor's order: ID,
                // name, group, path, type, total size, used space, state, detail, then the three
                // dates.
                StorageItem m_Storage = new StorageItem(StorageID, Name, Group, Path, Type, Size, UsingSpace, State, StateDetail, CreateDate, ModifyDate, UpdateDate);

                storage.Add(m_Storage);

            }
        }
        catch (Exception e)
        {
            throw e;
        }

        return storage;
    }

    /// <summary>
    /// 스토리지 그룹 목록 조회
    /// </summary>
    public StorageGroupCollection GetGroupList()
    {
        DataTable m_dt;

        StorageGroupCollection storageGroup = new StorageGroupCollection();

        try
        {
            m_dt = controller.GroupList();

            foreach (DataRow dr in m_dt.Rows)
            {
                // Only GHID and Group are read from each group row; other columns are ignored.
                string GroupID = dr["GHID"].ToString();
                string Group = dr["Group"].ToString();

                StorageGroupItem m_StorageGroup = new StorageGroupItem(GroupID, Group);

                storageGroup.Add(m_StorageGroup);
            }

        }
        catch (Exception e)
        {
            throw e;
        }

        return storageGroup;
    }
    #endregion
}
