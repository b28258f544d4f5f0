/*
 * Contract that lists current VMs and deleted VMs through two separate collection types.
 */
using LegatoVDI_Web.Model;

public interface IVMCategoryController
{
    VMCategoryCollection GetVMList();
    VMDeleteCategoryCollection GetDeletedVMList();
}
