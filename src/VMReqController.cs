/*
 * Fetches VM requests from WSRequestVMController and maps each row to a RequiredVMItem in a
 * RequiredVMCollection.
 */
using System;
using System.Data;
using System.Web;

/// <summary>
/// VMReqController에 대한 요약 설명입니다.
/// </summary>
public class VMReqController : IVMReqController
{
    WSRequestVMController controller = new WSRequestVMController();
    #region 생성자
	public VMReqController()
	{
	}
    #endregion

    #region 인터페이스 구현

    public RequiredVMCollection GetReqVMList()
    {
        DataTable m_dt;

        RequiredVMCollection VM = new RequiredVMCollection();

        // The empty state string is passed explicitly and equals the parameter's default value.
        m_dt = controller.GetRequirVMList("");

        stRequiredVMItem m_iVM;
        RequiredVMItem m_req;

        foreach (DataRow dr in m_dt.Rows)
        {
            // Index must be text Convert.ToInt32 can parse; an empty or DBNull cell or a
            // non-number throws FormatException and stops the whole list.
            m_iVM.Index = Convert.ToInt32(dr["Index"].ToString());
            m_iVM.VMName = dr["VMName"].ToString();
            m_iVM.UPN = dr["UPN"].ToString();
            m_iVM.RequestMember = dr["RequestMember"].ToString();
            m_iVM.SPID = dr["SPID"].ToString();
            m_iVM.State = dr["State"].ToString();
            m_iVM.StateDetail = dr["StateDetail"].ToString();
            m_iVM.CreateDate = dr["CreateDate"].ToString();
            m_iVM.UpdateDate = dr["UpdateDate"].ToString();

            m_req = new RequiredVMItem(m_iVM);

            VM.Add(m_req);
        }

        return VM;
    }

    #endregion
}
