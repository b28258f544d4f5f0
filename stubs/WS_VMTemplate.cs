// Stand-in for the management server's desktop template service: templates are rows of the
// shared store (see ../Store.cs); no image file is read.
using System.Data;
using ManagementServerStandIn;

namespace WS_VMTemplate
{
    public class VMTemplate
    {
        static readonly string[] Columns = { "VTID", "Name", "OS", "Language", "BitType", "ClientType", "TotalSize", "Path", "StorageType", "FileName", "CreateDate", "ModifyDate" };

        internal static DataTable Templates
        {
            get { return Store.Table("VMTemplate", Columns); }
        }

        /// <summary>
        /// The file path is split into its folder (Path) and FileName, at its last slash or backslash.
        /// </summary>
        public string Add(string name, string computerName, string storageType, string filePath, string oS)
        {
            if (Store.Find(Templates, "Name", name) != null) return Store.Refuse(this, "duplicate name", name);
            int cut = filePath.LastIndexOfAny(new[] { '\\', '/' });
            Templates.Rows.Add(Store.NewID(Templates, "VTID"), name, oS, "", "", "", "", cut < 0 ? "" : filePath.Substring(0, cut), storageType,
                filePath.Substring(cut + 1), Store.Now(), Store.Now());
            return Store.Done;
        }

        public string ModifyName(string vTID, string name)
        {
            return Store.Rename(this, Templates, "VTID", vTID, name);
        }

        public string Delete(string vTID)
        {
            return Store.Remove(this, Templates, "VTID", vTID);
        }

        public string Get(string vTID)
        {
            return Store.Get(this, Templates, "VTID", vTID, Columns);
        }

        public string List()
        {
            return Store.Reply(Store.Rows(Templates), Columns);
        }
    }
}
