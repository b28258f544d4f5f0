/*
 * Read-only wrapper around a deleted-VM record that exposes each field through a property prefixed
 * with Show. The struct is stored by value, so the wrapper keeps its own copy of the data.
 */
using System;

namespace LegatoVDI_Web.Model
{
    public class VMDeleteCategoryItem
    {
        /// <summary>
        /// Because stDeletedVM is a struct, this field holds a copy, and later changes to the
        /// caller's variable do not reach this object.
        /// </summary>
        stDeletedVM _deletedVM;

        /// <summary>
        /// A default stDeletedVM gives Index 0 and null for every string property.
        /// </summary>
        public VMDeleteCategoryItem(stDeletedVM DeletedVM)
        {
            _deletedVM = DeletedVM;
        }

        public int ShowIndex
        {
            get
            {
                return _deletedVM.Index;
            }
        }

        public string ShowVMName
        {
            get
            {
                return _deletedVM.VMName;
            }
        }

        public string ShowUPN
        {
            get
            {
                return _deletedVM.UPN;
            }
        }

        public string ShowRequestMember
        {
            get
            {
                return _deletedVM.RequestMember;
            }
        }

        public string ShowState
        {
            get
            {
                return _deletedVM.State;
            }
        }

        public string ShowStateDetail
        {
            get
            {
                return _deletedVM.StateDetail;
            }
        }

        public string ShowCreateDate
        {
            get
            {
                return _deletedVM.CreateDate;
            }
        }

        public string ShowUpdateDate
        {
            get
            {
                return _deletedVM.UpdateDate;
            }
        }
    }
}
