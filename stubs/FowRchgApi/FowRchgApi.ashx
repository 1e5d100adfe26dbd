<%@ WebHandler Language="C#" Class="FowRchgApi" %>
// Stand-in for the flow recharge provider's API (an outside service, not rebuilt here): it keeps the book of
// recharged orders in App_Data/RchgOder.txt and recharges each order number once; no phone is really topped up.
using System;
using System.IO;
using System.Linq;
using System.Web;

public class FowRchgApi : IHttpHandler
{
    static string[] FlowType = new string[] { "Dmst", "Prvn" };

    static string[] PhneFlow = new string[] { "5M", "10M", "20M", "30M", "50M", "70M", "100M", "150M", "200M", "500M", "1G", "2G" };

    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(HttpContext context)
    {
        string[] RchgOder = new string[] { context.Request["MchOdeNo"], context.Request["RchgPhne"],
                                           context.Request["FlowType"], context.Request["RchgFlow"] };

        string strRetCode, strRetMsge;

        string strOderFile = context.Server.MapPath("~/App_Data/RchgOder.txt");

        lock (FlowType)
        {
            if (RchgOder.Any(string.IsNullOrWhiteSpace))
            {
                strRetCode = "20000001"; strRetMsge = "missing value";
            }
            else if (!FlowType.Contains(RchgOder[2]) || !PhneFlow.Contains(RchgOder[3]))
            {
                strRetCode = "20000002"; strRetMsge = "unknown flow type or flow";
            }
            else if (File.Exists(strOderFile) && File.ReadLines(strOderFile).Any(l => l.Split(',')[0] == RchgOder[0]))
            {
                strRetCode = "20000003"; strRetMsge = "order already recharged";
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(strOderFile));

                File.AppendAllText(strOderFile, string.Join(",", RchgOder) + "\n");

                strRetCode = "10000000"; strRetMsge = "recharged";
            }
        }

        context.Response.ContentType = "application/json";

        context.Response.Write("{\"result\":{\"ret_code\":\"" + strRetCode + "\",\"ret_msg\":\"" + strRetMsge + "\"}}");
    }
}
