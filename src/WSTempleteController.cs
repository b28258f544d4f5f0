/*
 * Wraps the WS_VMTemplate web service for VM templates: add, rename, delete, single lookup and
 * listing. Each method calls one proxy operation, builds a GarverenDocument from the XML reply and
 * throws an Exception with its Message when that is non-null; Get and List return the document's
 * Value table. TempleteController reads the List result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

/// <summary>
/// WSTempleteController에 대한 요약 설명입니다.
/// </summary>
public class WSTempleteController
{

    /// <summary>
    /// Single proxy created with the controller and shared by every method.
    /// </summary>
    WS_VMTemplate.VMTemplate template = new WS_VMTemplate.VMTemplate();

    public WSTempleteController()
	{
	}

        /// <summary>
        /// 템플릿 추가
        /// </summary>
        public void Add(string pName, string pComputerName, string pStorageType, string pFilePath, string pOS, string pLanguage, int pBitType, string pClientType)
        {
            try
            {
                // The template source is given as a computer name plus file path and storage type.
                string xml = template.Add(pName, pComputerName, pStorageType, pFilePath, pOS);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                // Add returns nothing on success; a non-null Message is thrown as an exception.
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
        /// 템플릿 이름 변경
        /// </summary>
        public void ModifyName(string pVTID, string pName)
        {
            try
            {
                // Rename is keyed by VTID, the same ID used by Delete and Get.
                string xml = template.ModifyName(pVTID, pName);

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
        /// 탬플릿 삭제
        /// </summary>
        public void Delete(string pVTID)
        {
            try
            {
                // Delete sends only the VTID; the reply is checked only for an error Message.
                string xml = template.Delete(pVTID);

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
        /// 템플릿 조회
        /// </summary>
        public DataTable Get(string pVTID)
        {
            try
            {
                // Single template lookup by VTID; the table is returned without checking its row
                // count.
                string xml = template.Get(pVTID);

                LegatoVDI_Web.Common.GarverenDocument m_Doc = new LegatoVDI_Web.Common.GarverenDocument(xml);

                DataTable m_Dt;

                // Value is read only on the null-Message branch; otherwise the text becomes the
                // exception.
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
        /// 템플릿 목록 조회
        /// </summary>
        public DataTable List()
        {
            try
            {
                // Template list call; TempleteController reads VTID, Name, OS, Language, BitType,
                // ClientType, TotalSize, Path, StorageType, FileName, CreateDate and ModifyDate
                // from this table.
                string xml = template.List();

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
                // Rethrows the same exception object for proxy, document and Message failures
                // alike.
                throw e;
            }
        }

    
}
