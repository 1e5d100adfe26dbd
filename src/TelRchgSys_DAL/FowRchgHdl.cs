/*
 * Sends a flow recharge request to the URL configured as FowRchgUrl and returns the response body
 * unparsed. Flow type, package, order number and phone go in the query string, URL-encoded as
 * UTF-8; errors from DownloadString propagate to the caller.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.Web;



namespace TelRchgSys_DAL
{
    public class FowRchgHdl
    {
        public string Get_FowRchgRst(string[] FlowOder, string strMchOdeNo, string strRchgPhne)
        {
            string strRchgUrl = ConfigurationManager.AppSettings["FowRchgUrl"]
                              + "?FlowType=" + HttpUtility.UrlEncode(FlowOder[0], Encoding.UTF8)
                              + "&RchgFlow=" + HttpUtility.UrlEncode(FlowOder[1], Encoding.UTF8)
                              + "&MchOdeNo=" + HttpUtility.UrlEncode(strMchOdeNo, Encoding.UTF8)
                              + "&RchgPhne=" + HttpUtility.UrlEncode(strRchgPhne, Encoding.UTF8);

            using (WebClient cas_WebClient = new WebClient())
            {
                cas_WebClient.Encoding = Encoding.UTF8;

                return cas_WebClient.DownloadString(strRchgUrl);
            }
        }
    }
}
