/*
 * Wraps the WS_ADGroup web service for directory group work. Every method calls one service
 * operation, which returns an XML string, loads it into a GarverenDocument, and treats a non-null
 * Message as failure by throwing an Exception carrying that text. The write methods return nothing
 * on success; GetGroupList returns the document's Value table. One service proxy, created with the
 * controller, serves all calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

namespace LegatoVDI_Web.Controller.WS_Controller 
{
    /// <summary>
    /// ADGroupController에 대한 요약 설명입니다.
    /// </summary>
    public class ADGroupController
    {
        /// <summary>
        /// Proxy created once per controller and reused by every method below.
        /// </summary>
        WS_ADGroup.ADGroup adGroup = new WS_ADGroup.ADGroup();
	    public ADGroupController()
	    {
	    }

            #region RemoteService 실행

            #region ADGroup WebService

            /// <summary>
            /// 그룹 추가
            /// </summary>
            public void AddGroup(string pName, string pGPID, string pParentGUID)
            {
                try
                {
                    // Name, GPID and parent GUID go to the service as given, with no checks here;
                    // empty values are left for the service to accept or reject.
                    string xml = adGroup.Add(pName, pGPID, pParentGUID);

                    LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                    // A null Message is the only success signal checked; the rest of the reply is
                    // not read.
                    if (m_Doc.Message != null)
                    {
                        Exception e = new Exception(m_Doc.Message);
                        throw e;
                    }
                }
                catch (Exception e)
                {
                    // Catch rethrows the same exception object, so callers see any exception from
                    // the proxy call, the GarverenDocument constructor or the Message check.
                    throw e;
                }
            }

            /// <summary>
            /// 그룹 삭제
            /// </summary>
            public void DeleteGroup(string gUID)
            {
                try
                {
                    string xml = adGroup.Delete(gUID);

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
            /// 그룹 리스트 조회
            /// </summary>
            public DataTable GetGroupList()
            {
                try
                {
                    string xml = adGroup.List();

                    LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                    DataTable m_Dt;

                    // Value is returned only when Message is null; otherwise the message becomes
                    // the exception, so callers never get a table together with an error.
                    if (m_Doc.Message == null)
                    {
                        m_Dt = m_Doc.Value;
                    }
                    else
                    {
                        Exception e = new Exception(m_Doc.Message);
                        throw e;
                    }
                    // Returns the document's table as is, with no null or row-count check here.
                    return m_Dt;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            /// <summary>
            /// 그룹 명 변경
            /// </summary>
            public void ModifyName(string pGUID, string pName)
            {
                try
                {
                    string xml = adGroup.ModifyName(pGUID, pName);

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
            /// 정책 변경
            /// </summary>
            public void ModifyPolicy(string pGUID, string pPID)
            {
                try
                {
                    // Only the group GUID and the policy ID are sent; the reply carries no data
                    // this method reads.
                    string xml = adGroup.ModifyPolicy(pGUID, pPID);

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
            /// 상위 그룹 변경
            /// </summary>
            public void ModifyParent(string pGUID, string pParentGUID)
            {
                try
                {
                    // Moves the group under pParentGUID; the reply is checked the same way as for
                    // the other write calls.
                    string xml = adGroup.ModifyParent(pGUID, pParentGUID);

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

            #endregion

            #endregion
    }
}
