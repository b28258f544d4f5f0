/*
 * Wraps the WS_Host web service for hosts, host groups, networks, file systems and comparison
 * queries. Each method calls one proxy operation that returns an XML string, loads it into a
 * GarverenDocument and treats a non-null Message as failure, throwing a new Exception with that
 * text. Write methods (Add, ModifyGroup, ModifyGroupName, Delete) return nothing on success; every
 * query method returns the document's Value table. A single proxy, created with the controller, is
 * shared by all calls, and no method keeps any other state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

/// <summary>
/// WSHostController에 대한 요약 설명입니다.
/// </summary>
public class WSHostController
{
    /// <summary>
    /// Proxy shared by every method; it is created when the controller is constructed.
    /// </summary>
    WS_Host.Host host = new WS_Host.Host();

    public WSHostController()
	{
	}
		#region Host WebService Reference

        /// <summary>
        /// 호스트 추가
        /// </summary>
        public void Add(string pHSID)
        {
            try
            {
                // The host is added by its HSID alone; no other host data is sent from here.
                string xml = host.Add(pHSID);

                // Each method builds its own document from the reply text, so nothing carries over
                // between calls.
                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                // A non-null Message is the only failure signal; write methods read nothing else
                // from the reply.
                if (m_Doc.Message != null)
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }
            }
            catch (Exception e)
            {
                // The same exception object goes back up, whether it came from the proxy, from
                // GarverenDocument or from the Message check above.
                throw e;
            }
        }

        /// <summary>
        /// 호스트 그룹 변경
        /// </summary>
        public void ModifyGroup(string pHSID, string pGroup)
        {
            try
            {
                // Moves the host pHSID into the group named pGroup; groups are named by text here,
                // not by ID.
                string xml = host.ModifyGroup(pHSID, pGroup);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                // The failure message from the service becomes the exception text unchanged.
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
        /// 호스트 그룹 이름 변경
        /// </summary>
        public void ModifyGroupName(string pGroupName, string pNewGroupName)
        {
            try
            {
                // The group is found by its current name, pGroupName, and given pNewGroupName.
                string xml = host.ModifyGroupName(pGroupName, pNewGroupName);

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
        /// 호스트 삭제
        /// </summary>
        public void Delete(string pHSID)
        {
            try
            {
                // Delete is keyed by HSID, matching Add.
                string xml = host.Delete(pHSID);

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
        /// 호스트 조회
        /// </summary>
        public DataTable GetHost(string pHSID)
        {
            try
            {
                // Single-host query; the returned table comes straight from the document, with no
                // check here on how many rows it holds.
                string xml = host.Get(pHSID);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_Dt;

                // The table is taken only when Message is null, so a caller never receives a table
                // alongside an error.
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
        /// 호스트 목록 조회
        /// </summary>
        public DataTable List()
        {
            try
            {
                // Host list call; it takes no filter.
                string xml = host.List();

                // The reply is read the same way as in GetHost: Message decides failure, Value
                // holds the rows.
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
        /// 그룹 호스트 목록 조회
        /// </summary>
        public DataTable ListOfGroup(string pGroup)
        {
            try
            {
                // Same list call, narrowed by the service to hosts of the group named pGroup.
                string xml = host.ListOfGroup(pGroup);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_dt;

                if (m_Doc.Message == null)
                {
                    m_dt = m_Doc.Value;
                }
                else
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }
                return m_dt;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 호스트 그룹 목록 조회
        /// </summary>
        public DataTable GroupList()
        {
            try
            {
                // Lists host groups rather than hosts.
                string xml = host.GroupList();

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_dt;

                if (m_Doc.Message == null)
                {
                    m_dt = m_Doc.Value;
                }
                else
                {
                    Exception e = new Exception(m_Doc.Message);
                    throw e;
                }

                return m_dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 호스트 라이브러리 조회
        /// </summary>
        public DataTable CollectionList()
        {
            try
            {
                // Calls the proxy's CollectionList operation; the result table is passed on
                // unchanged.
                string xml = host.CollectionList();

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
                // No transformation happens here; mapping rows to model objects is left to the
                // caller.
                return m_Dt;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 파일시스템 조회
        /// </summary>
        public DataTable GetFileSystem(string pComputerName, string pPath)
        {
            try
            {
                // Computer name and path are passed as given; browsing a path on a named computer
                // is left entirely to the service.
                string xml = host.GetFileSystem(pComputerName, pPath);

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
        /// DB와 실제값 비교 조회
        /// </summary>
        public DataTable CompareWithReal()
        {
            try
            {
                // CompareWithReal takes no arguments; whatever comparison it reports arrives as
                // the returned table.
                string xml = host.CompareWithReal();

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
        /// 네트워크 목록 조회
        /// </summary>
        public DataTable GetNetworkList(string pHSID)
        {
            try
            {
                // Network list for one host, addressed by HSID.
                string xml = host.NetworkList(pHSID);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_Dt;

                if (m_Doc.Message == null)
                {
                    // Only the Value table is returned; any other part of the document is dropped.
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
        /// 그룹 네크워크 목록 조회
        /// </summary>
        public DataTable GetNetworkGroupList(string GroupName)
        {
            try
            {
                // Network list for a host group, addressed by group name rather than by ID, unlike
                // GetNetworkList.
                string xml = host.NetworkListOfHostGroup(GroupName);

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
                // Value is set only on the null-Message branch and the other branch always throws,
                // so reaching this line means the reply had no error text.
                return m_Dt;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    
		#endregion

}
