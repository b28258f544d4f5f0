// Stand-in for the management server's RDP settings service: it answers the RdpSettings table of
// the shared store (see ../Store.cs) as its data file gave it.
using System.Data;
using System.Linq;
using ManagementServerStandIn;

namespace WS_RDPSetting
{
    public class RdpSettings
    {
        public string GetAllRdpSettings()
        {
            DataTable settings = Store.Table("RdpSettings");
            return Store.Reply(Store.Rows(settings), settings.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray());
        }
    }
}
