/*
 * Reads IP pool records through a WSIPPoolController and maps each DataTable row to an IPPoolItem
 * in an IPPoolCollection, keeping every value as text.
 */
using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// IPPoolController의 요약 설명입니다.
/// </summary>
public class IPPoolController : IIPPoolController
{
    WSIPPoolController controller = new WSIPPoolController();
    #region 생성자

    public IPPoolController() 
    {
    }
    #endregion
    #region 인터페이스 구현
    /// <summary>
    /// IP pool 목록 조회
    /// </summary>
    public LegatoVDI_Web.Model.IPPoolCollection GetIPPoolList()
    {
        try
        {
            // Exceptions from the service wrapper, including the ones it builds from the service's
            // error message, pass up through the catch as the same object.
            DataTable m_dt = controller.List();

            LegatoVDI_Web.Model.IPPoolCollection IPPoolCol = new LegatoVDI_Web.Model.IPPoolCollection();

            /**********************************
             * DataTable을 Domain Model로 변환하는 과정에서
            **********************************/
            foreach (DataRow dr in m_dt.Rows)
            {
                // Each column is read by name, so a missing column throws ArgumentException; a
                // DBNull cell becomes an empty string through ToString.
                string IPID = dr["IPID"].ToString();
                string Name = dr["Name"].ToString();
                string IPStart = dr["IPStart"].ToString();
                string IPEnd = dr["IPEnd"].ToString();
                string Subnet = dr["Subnet"].ToString();
                string Gateway = dr["Gateway"].ToString();
                string DNS1 = dr["DNS1"].ToString();
                string DNS2 = dr["DNS2"].ToString();
                string VLAN = dr["VLAN"].ToString();
                string CreateDate = dr["CreateDate"].ToString();
                string ModifyDate = dr["ModifyDate"].ToString();

                // Argument order must match the IPPoolItem constructor, which takes all eleven
                // values by position.
                LegatoVDI_Web.Model.IPPoolItem IPPoolItem = new LegatoVDI_Web.Model.IPPoolItem(IPID, Name, IPStart, IPEnd, Subnet, Gateway, DNS1, DNS2, VLAN, CreateDate, ModifyDate);

                IPPoolCol.Add(IPPoolItem);
            }

            return IPPoolCol;

        }
        catch (Exception e)
        {
            throw e;
        }
    }
    #endregion
}
