/*
 * Record of one deleted VM, holding an int index, name, UPN, requester, state, state detail and
 * two date strings.
 */
using System;
using System.Web;

namespace LegatoVDI_Web.Model
{
    /// <summary>
    /// Has the same field layout as stRequiredVMItem, and VMDeleteCategoryItem reads each of its
    /// fields.
    /// </summary>
    public struct stDeletedVM
    {
        public int Index;
        public string VMName;
        public string UPN;
        public string RequestMember;

        public string State;
        public string StateDetail;

        public string CreateDate;
        public string UpdateDate;
    }
}
