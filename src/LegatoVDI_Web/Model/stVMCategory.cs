/*
 * Flat record of one VM, holding its host, storage path, owner UPN, collection, base template, OS,
 * two state groups and dates, all as strings.
 */
using System.Web;

namespace LegatoVDI_Web.Model
{
    public struct stVMCategory
    {
        public string Name;
        public string IP;
        public string HSID;
        public string HostName;
        public string StoragePath;
        public string UPN;
	
        public string CLID;
        public string CollectionName;

        public string BaseVMTemplateVTID;
        public string BaseVMTemplateName;

        public string OS;
        /// <summary>
        /// There are two separate state groups, State/StateDetail here and VMState/VMStateDetail
        /// below, and each is set and read on its own.
        /// </summary>
        public string State;
        public string StateDetail;

        public string VMState;
        public string VMStateDetail;
        /// <summary>
        /// Uptime and the state update time are strings, so any arithmetic on them needs a parse
        /// first.
        /// </summary>
        public string VMUptime;
        public string VMStateUpdateTime;

        public string CreateDate;
        public string ModifyDate;
        public string UpdateDate;
    }
}
