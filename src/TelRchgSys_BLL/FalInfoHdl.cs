/*
 * Points the failure image at a URL and makes it visible; nothing here ever hides it again.
 */
using System;
using System.Web.UI.WebControls;



namespace TelRchgSys_BLL
{
    public class FalInfoHdl
    {
        public void Lod_FailImge(Image img_FailInfo, string strImgeUrl)
        {
            img_FailInfo.ImageUrl = strImgeUrl;
        }

        public void Prn_FailInfoOrNot(Image img_FailInfo)
        {
            img_FailInfo.Visible = true;
        }
    }
}
