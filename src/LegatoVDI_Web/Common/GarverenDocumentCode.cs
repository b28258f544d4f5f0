/*
 * Enum code with one member, Error, whose value is 9999 and whose Description attribute reads
 * "Error".
 */
using System.Web;
using System.ComponentModel;


namespace LegatoVDI_Web.Common
{
    public enum GarverenDocumentCode
    {
        [Description("Error")]
        Error = 9999
    }
}
