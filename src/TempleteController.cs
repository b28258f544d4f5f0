/*
 * Maps the template list from WSTempleteController into a VMTemplateCollection, one VMTempateItem
 * per row, with every value kept as text.
 */
using System.Collections.Generic;
using System.Data;
using System.Web;

/// <summary>
/// TempleteController에 대한 요약 설명입니다.
/// </summary>
public class TempleteController : ITemplateController
{
    WSTempleteController controller = new WSTempleteController();
    #region 생성자
	public TempleteController()
	{
	}
    #endregion

    #region 인터페이스 구현

    public VMTemplateCollection GetTemplateList()
    {
        DataTable m_dt;

        VMTemplateCollection VM = new VMTemplateCollection();

        // No try block here; an exception from List, including one built from the service's error
        // message, goes straight to the caller.
        m_dt = controller.List();

        foreach (DataRow dr in m_dt.Rows)
        {
            string TemplateID = dr["VTID"].ToString();
            string Name = dr["Name"].ToString();
            string OS = dr["OS"].ToString();
            string Language = dr["Language"].ToString();
            // BitType and TotalSize feed the Bit and Size arguments; VMTempateItem adds the "Bit"
            // and "GB" suffixes only when displaying them.
            string Bit = dr["BitType"].ToString();
            string ClientType = dr["ClientType"].ToString();
            string Size = dr["TotalSize"].ToString();
            string Path = dr["Path"].ToString();
            string StorageType = dr["StorageType"].ToString();
            string FileName = dr["FileName"].ToString();
            string CreateDate = dr["CreateDate"].ToString();
            string ModifyDate = dr["ModifyDate"].ToString();

            VMTempateItem m_iTemplate = new VMTempateItem(TemplateID, Name, OS, Language, Bit, ClientType, Size, Path, StorageType, FileName, CreateDate, ModifyDate);

            VM.Add(m_iTemplate);
        }

        return VM;
    }

    #endregion
}
