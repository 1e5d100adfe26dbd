/*
 * Points the success image at a URL and makes it visible; nothing here ever hides it again.
 */
using System;
using System.Web.UI.WebControls;



namespace TelRchgSys_BLL
{
    public class SucInfoHdl
    {
        public void Lod_ScesImge(Image img_ScesInfo, string strImgeUrl)
        {
            img_ScesInfo.ImageUrl = strImgeUrl;
        }

        public void Prn_ScesInfoOrNot(Image img_ScesInfo)
        {
            img_ScesInfo.Visible = true;
        }
    }
}
