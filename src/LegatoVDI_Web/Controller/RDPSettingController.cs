/*
 * Fetches every RDP setting from the WS_RDPSetting service as a DataTable and turns an error
 * message in the reply into an exception.
 */
using System;
using System.Web;
using System.Data;
using LegatoVDI_Web.Model;
using LegatoVDI_Web.Common;
using WS_RDPSetting;

namespace LegatoVDI_Web.Controller
{
    public class RDPSettingController
    {
        private RdpSettings rdpSetting = new RdpSettings();


        public RDPSettingController()
        {

        }

        public DataTable GetAllRdpSettings()
        {
            string XMLDocument = rdpSetting.GetAllRdpSettings();
            GarverenDocument Doc = new GarverenDocument(XMLDocument);

            DataTable DT;
            // A null Message marks success. Any message text, even an empty one, is thrown as a
            // plain Exception.
            if (Doc.Message == null)
            {
                DT = Doc.Value;
            }
            else
            {
                Exception ex = new Exception(Doc.Message);
                throw ex; 
            }

            return DT;
        }
    }
}
