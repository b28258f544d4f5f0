/*
 * Wraps two web-service proxies for VM lifecycle requests: WS_VMCreate for creation requests and
 * WS_VMDelete for deletion requests. Every method calls one proxy operation, builds a
 * GarverenDocument from the XML reply and throws an Exception carrying the document's Message when
 * it is non-null. List and request calls return the document's Value table; apply and refuse calls
 * return nothing. Requests are identified by an integer Index when approved or refused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

/// <summary>
/// WSRequestVMController에 대한 요약 설명입니다.
/// </summary>
public class WSRequestVMController
{
    /// <summary>
    /// Proxy for creation requests: listing, requesting, applying and refusing.
    /// </summary>
    WS_VMCreate.VMCreate rVM = new WS_VMCreate.VMCreate();
    /// <summary>
    /// Proxy for deletion requests, with the same list, request, apply and refuse operations.
    /// </summary>
    WS_VMDelete.VMDelete dVM = new WS_VMDelete.VMDelete();
    public WSRequestVMController()
	{
	}



        /// <summary>
        /// 가상머신 사용자 요청 리스트 조회
        /// </summary>
        /// <param name="state">상태값</param>
        public DataTable GetRequirVMList(string state="")
        {
            try
            {
                // The state filter goes to the service as given; the default empty string is what
                // VMReqController passes.
                string xml = rVM.List(state);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_Dt;

                if (m_Doc.Message == null)
                {
                    m_Dt = m_Doc.Value;
                }
                else
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }
                return m_Dt;
            }
            catch (Exception e)
            {
                // Any exception from the proxy, the document or the Message check leaves through
                // this rethrow.
                throw e;
            }
        }

        /// <summary>
        /// 삭제된 가상머신 리스트 조회
        /// </summary>
        public DataTable GetDeletedVMList(string State)
        {
            try
            {
                // Unlike GetRequirVMList, State has no default here, so every caller must pass a
                // value.
                string xml = dVM.List(State);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_Dt;

                if (m_Doc.Message == null)
                {
                    m_Dt = m_Doc.Value;
                }
                else
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }

                return m_Dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 가상머신 요청
        /// </summary>
        public DataTable RequestVM(string pVMName, string pUpn, string pRequestMember)
        {
            try
            {
                // A creation request takes the VM name, the user UPN and the requesting member;
                // the reply table is returned to the caller.
                string xml = rVM.Request(pVMName, pUpn, pRequestMember);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_Dt;

                // The table is returned only when Message is null; otherwise its text becomes the
                // thrown exception.
                if (m_Doc.Message == null)
                {
                    m_Dt = m_Doc.Value;
                }
                else
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }

                return m_Dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 가상머신 배포 승인 요청
        /// </summary>
        public void VMApply(int Index, string sPID)
        {
            try
            {
                // Approval sends the request Index together with sPID, a value RequestVM itself
                // never sends.
                string xml = rVM.Apply(Index, sPID);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                // Apply and refuse replies are checked only for a Message; any table in them is
                // ignored.
                if (m_Doc.Message != null)
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 가상머신 배포 거절 요청
        /// </summary>
        public void VMRefuse(int Index)
        {
            try
            {
                // Refusal needs only the request Index.
                string xml = rVM.Refuse(Index);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                if (m_Doc.Message != null)
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 가상머신 삭제 요청
        /// </summary>
        public DataTable RequestDeleteVM(string pVMName, string pRequestMember)
        {
            try
            {
                // A deletion request names the VM and the requesting member, with no UPN, unlike
                // RequestVM.
                string xml = dVM.Request(pVMName, pRequestMember);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_Dt;

                if (m_Doc.Message == null)
                {
                    m_Dt = m_Doc.Value;
                }
                else
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }

                return m_Dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 가상머신 삭제 승인 요청
        /// </summary>
        public void VMDeleteApply(int Index)
        {
            try
            {
                // Deletion approval takes only the Index, with no SPID, unlike VMApply.
                string xml = dVM.Apply(Index);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                if (m_Doc.Message != null)
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 가상머신 삭제 거절 요청
        /// </summary>
        public void VMDeleteRefuse(int Index)
        {
            try
            {
                // Refusing a deletion request, like VMRefuse, is keyed by Index alone.
                string xml = dVM.Refuse(Index);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                if (m_Doc.Message != null)
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }
            }
            catch (Exception e)
            {
                // The caught exception object is thrown again, so callers receive the service's
                // Message text as the exception message.
                throw e;
            }
        }
}
