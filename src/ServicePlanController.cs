/*
 * Reads service plans through a WSServicePlanController and maps each DataTable row into a
 * stServicePlan value, which is wrapped in a ServicePlanItem and added to a ServicePlanCollection.
 * The HostGroup and StorageGroup columns land in differently named fields, HostGroupName and
 * StorageGroupName.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;

/// <summary>
/// ServicePlanController에 대한 요약 설명입니다.
/// </summary>
public class ServicePlanController : IServicePlanController
{
    WSServicePlanController controller = new WSServicePlanController();

    #region 생성자
    /// <summary>
    /// 생성자
    /// </summary>
	public ServicePlanController()
	{
		
	}
    #endregion

    #region 인터페이스 구현

    /// <summary>
    /// 서비스 정책 목록 조회
    /// </summary>
    public LegatoVDI_Web.Model.ServicePlanCollection GetServicePlanList()
    {
        try
        {
            DataTable m_dt = controller.List();
            LegatoVDI_Web.Model.ServicePlanCollection m_ServicePlanCol = new LegatoVDI_Web.Model.ServicePlanCollection();

            // One stServicePlan is created before the loop, and every field is reassigned for each
            // row before it is handed to a new ServicePlanItem.
            LegatoVDI_Web.Model.stServicePlan m_ServicePlan = new LegatoVDI_Web.Model.stServicePlan();

            /**********************************
             * DataTable을 Domain Model로 변환하는 과정에서
             * 불필요한 데이터(아이피, 스토리지, 호스트에 대한 상세정보)는 필터링한다.
             * 
            **********************************/
            foreach (DataRow dr in m_dt.Rows)
            {
                // All seventeen columns are read by name; a missing one throws ArgumentException
                // and a DBNull cell becomes an empty string.
                m_ServicePlan.SPID = dr["SPID"].ToString();
                m_ServicePlan.Name = dr["Name"].ToString();
                m_ServicePlan.HSID = dr["HSID"].ToString();
                m_ServicePlan.HostGroupName = dr["HostGroup"].ToString();
                m_ServicePlan.STID = dr["STID"].ToString();
                m_ServicePlan.StorageGroupName = dr["StorageGroup"].ToString();
                m_ServicePlan.VTID = dr["VTID"].ToString();
                m_ServicePlan.IPID = dr["IPID"].ToString();
                m_ServicePlan.CLID = dr["CLID"].ToString();
                m_ServicePlan.CollectionName = dr["CollectionName"].ToString();
                m_ServicePlan.CollectionType = dr["CollectionType"].ToString();
                // CollectionSize, CPUCore and Memory stay strings; no numeric parsing or unit is
                // applied here.
                m_ServicePlan.CollectionSize = dr["CollectionSize"].ToString();
                m_ServicePlan.CPUCore = dr["CPUCore"].ToString();
                m_ServicePlan.Memory = dr["Memory"].ToString();
                m_ServicePlan.NICName = dr["NICName"].ToString();
                m_ServicePlan.CreateDate = dr["CreateDate"].ToString();
                m_ServicePlan.ModifyDate = dr["ModifyDate"].ToString();

                LegatoVDI_Web.Model.ServicePlanItem m_ServicePlanItem = new LegatoVDI_Web.Model.ServicePlanItem(m_ServicePlan);

                m_ServicePlanCol.Add(m_ServicePlanItem);
            }

            // An empty result table gives an empty collection rather than null.
            return m_ServicePlanCol;
        }
        catch (Exception e)
        {
            // Any exception from List or from row mapping reaches the caller as the same object.
            throw e;
        }
    }
    #endregion
}
