// Stand-in for the WeChat payment module (billing is not rebuilt here): every order is unpaid ("Ilgl"),
// but for an order number that a test itself writes as a line into the site's App_Data/PaidOder.txt.
using System;
using System.IO;
using System.Web;



namespace WeChatPamt_BLL
{
    public class OdeNberHdl
    {
        public string[] Chk_OderNber(string strAgntName, string strBussType, string strOderNber)
        {
            string strPaidFile = HttpContext.Current.Server.MapPath("~/App_Data/PaidOder.txt");

            bool blnPaid = File.Exists(strPaidFile) && Array.IndexOf(File.ReadAllLines(strPaidFile), strOderNber) >= 0;

            return new string[] { blnPaid ? "Paid" : "Ilgl", strOderNber };
        }
    }
}
