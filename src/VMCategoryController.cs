/*
 * Pulls virtual machine lists from WSVMCategoryController and maps each DataTable row into model
 * items, with one method for current VMs and one for deleted ones. Both fetch the table, fill a
 * struct from named columns, wrap it in an item and add the item to a fresh collection. Nothing is
 * cached here.
 */
using System;
using System.Web;
using System.Data;
using LegatoVDI_Web.Common;
using LegatoVDI_Web.Model;

/// <summary>
/// VMCategoryController의 요약 설명
/// </summary>
public class VMCategoryController : IVMCategoryController
{
    private WSVMCategoryController CateController = new WSVMCategoryController();

	public VMCategoryController()
	{
        
	}

    public VMCategoryCollection GetVMList()
    {
        DataTable DT;
        VMCategoryCollection collection = new VMCategoryCollection();
        DT = CateController.GetVMList();

        // Declared without new, so every field of the struct must be set in the loop before it is
        // passed on. A new struct field needs a line here, or the code will not compile.
        stVMCategory item;
        VMCategoryItem VMitem;

        foreach (DataRow RW in DT.Rows)
        {
            // Every column is copied as text, including dates and IDs. The struct is reused and
            // overwritten on each row.
            item.Name = RW["Name"].ToString();
            item.IP = RW["IP"].ToString();
            item.HSID = RW["HSID"].ToString();
            item.HostName = RW["HostName"].ToString();
            item.StoragePath = RW["StoragePath"].ToString();
            item.UPN = RW["UPN"].ToString();
            item.CLID = RW["CLID"].ToString();
            item.CollectionName = RW["CollectionName"].ToString();
            item.BaseVMTemplateVTID = RW["BaseVMTemplateVTID"].ToString();
            item.BaseVMTemplateName = RW["BaseVMTemplateName"].ToString();
            item.OS = RW["OS"].ToString();
            item.State = RW["State"].ToString();
            item.StateDetail = RW["StateDetail"].ToString();
            item.VMState = RW["VMState"].ToString();
            item.VMStateDetail = RW["VMStateDetail"].ToString();
            item.VMUptime = RW["VMUptime"].ToString();
            item.VMStateUpdateTime = RW["VMStateUpdateTime"].ToString();
            item.CreateDate = RW["CreateDate"].ToString();
            item.ModifyDate = RW["ModifyDate"].ToString();
            item.UpdateDate = RW["UpdateDate"].ToString();

            VMitem = new VMCategoryItem(item);

            collection.Add(VMitem);
        }

        return collection;
    }

    public VMDeleteCategoryCollection GetDeletedVMList()
    {
        DataTable DT;
        VMDeleteCategoryCollection collection = new VMDeleteCategoryCollection();
        DT = CateController.GetDeleteList();

        stDeletedVM item;
        VMDeleteCategoryItem VMitem;

        foreach (DataRow RW in DT.Rows)
        {
            // Index is the only converted column. An empty or non-numeric cell makes
            // Convert.ToInt32 throw FormatException and ends the whole call.
            item.Index = Convert.ToInt32(RW["Index"].ToString());
            item.VMName = RW["VMName"].ToString();
            item.UPN = RW["UPN"].ToString();
            item.RequestMember = RW["RequestMember"].ToString();
            item.State = RW["State"].ToString();
            item.StateDetail = RW["StateDetail"].ToString();
            item.CreateDate = RW["CreateDate"].ToString();
            item.UpdateDate = RW["UpdateDate"].ToString();

            VMitem = new VMDeleteCategoryItem(item);

            collection.Add(VMitem);
        }

        return collection;
    }
}
