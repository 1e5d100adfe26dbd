/*
 * Completes a flow top-up from four query-string values: order number, flow type, flow amount and
 * phone, all required. The order number is checked against the business type looked up from the
 * page title, and the type and flow values are checked too. Missing or rejected values write the
 * Cls_WebPages script; other failures show a failure image instead. Once every check passes, the
 * recharge call returns JSON, and only a ret_code of "10000000" shows the success image.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using TelRchgSys_BLL;
using TelRchgSys_DAL;

using WeChatPamt_BLL;



namespace TelRchgSys_PSL
{
    public partial class TelFlowRcg : System.Web.UI.Page
    {
        FalInfoHdl cas_FalInfoHdl = new FalInfoHdl();

        TelRchgSys_DAL.FowRchgHdl cas_FowRchgHdl = new TelRchgSys_DAL.FowRchgHdl();

        FowTypeHdl cas_FowTypeHdl = new FowTypeHdl();

        OdeNberHdl cas_OdeNberHdl = new OdeNberHdl();

        ScpGnrtHdl cas_ScpGnrtHdl = new ScpGnrtHdl();

        SucInfoHdl cas_SucInfoHdl = new SucInfoHdl();

        TelFlowHdl cas_TelFlowHdl = new TelFlowHdl();

        TelNberHdl cas_TelNberHdl = new TelNberHdl();

        BusTypeHdl cas_BusTypeHdl = new BusTypeHdl();

        //__________

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing parameter decodes to null, which the IsNullOrWhiteSpace test below
            // catches, along with blank values.
            string strFlowType = HttpUtility.UrlDecode(Request.QueryString["FlowType"], System.Text.Encoding.UTF8);

            string strMchOdeNo = HttpUtility.UrlDecode(Request.QueryString["MchOdeNo"], System.Text.Encoding.UTF8);

            string strRchgFlow = HttpUtility.UrlDecode(Request.QueryString["RchgFlow"], System.Text.Encoding.UTF8);

            string strRchgPhne = HttpUtility.UrlDecode(Request.QueryString["RchgPhne"], System.Text.Encoding.UTF8);

            //__________

            if (!(string.IsNullOrWhiteSpace(strMchOdeNo) || string.IsNullOrWhiteSpace(strRchgFlow) ||
                  string.IsNullOrWhiteSpace(strRchgPhne) || string.IsNullOrWhiteSpace(strFlowType)))
            {
                string[,] agntbuss;

                string[] OdeNberChek;

                // The business type is looked up from this page's Title. The entry at row 0,
                // column 1 becomes the second argument of the order check.
                agntbuss = cas_BusTypeHdl.Get_BussType(this.Page.Title);

                string[] FlowTypeChek = cas_FowTypeHdl.Chk_FlowType(strFlowType);

                OdeNberChek = cas_OdeNberHdl.Chk_OderNber(DBEAttrHdl.AgntName, agntbuss[0, 1], strMchOdeNo);

                string[] TelFlowChek = cas_TelFlowHdl.Chk_PhneFlow(strRchgFlow);

                // Any of the three checks returning "Ilgl" at index 0 closes the page. Otherwise
                // element 1 of each is the value used to build the order.
                if ((OdeNberChek[0] != "Ilgl") && (FlowTypeChek[0] != "Ilgl") && (TelFlowChek[0] != "Ilgl"))
                {
                    string[] MbilSegm = cas_TelNberHdl.MbilSegm;

                    string[] TlcmSegm = cas_TelNberHdl.TlcmSegm;

                    string[] UncmSegm = cas_TelNberHdl.UncmSegm;

                    // An unavailable segment table shows the failure image rather than closing the
                    // page, because the order parameters have already passed validation.
                    if ((MbilSegm[0] == "-1") || (TlcmSegm[0] == "-1") || (UncmSegm[0]=="-1"))
                    {
                        cas_FalInfoHdl.Lod_FailImge(img_PrntRchgRest, "~/Styles/images/Test/Fail_001.jpg");

                        cas_FalInfoHdl.Prn_FailInfoOrNot(img_PrntRchgRest);
                    }
                    else
                    {
                        string[] PhoneChek = cas_TelNberHdl.Chk_PhneNber(strRchgPhne);

                        if (PhoneChek[0] != "Ilgl")
                        {
                            // Type comes first and flow second; the recharge call receives them in
                            // that order.
                            string[] FlowOder = new string[] { FlowTypeChek[1], TelFlowChek[1] };

                            string FowRchgRst;

                            FowRchgRst = cas_FowRchgHdl.Get_FowRchgRst(FlowOder, OdeNberChek[1], PhoneChek[1]);

                            // The reply must be a JSON object holding result.ret_code. Any other
                            // shape raises an exception here instead of reaching the failure
                            // image.
                            JObject jsonRord = (JObject)JsonConvert.DeserializeObject(FowRchgRst);

                            string RetCode;

                            RetCode = jsonRord["result"]["ret_code"].ToString();

                            // Only the exact string "10000000" counts as success, so "10000001" or
                            // any other code shows the failure image.
                            switch (RetCode)
                            {
                                case "10000000":
                                    cas_SucInfoHdl.Lod_ScesImge(img_PrntRchgRest, "~/Styles/images/Test/Sces_001.jpg");

                                    cas_SucInfoHdl.Prn_ScesInfoOrNot(img_PrntRchgRest);
                                    break;

                                default:
                                    cas_FalInfoHdl.Lod_FailImge(img_PrntRchgRest, "~/Styles/images/Test/Fail_001.jpg");

                                    cas_FalInfoHdl.Prn_FailInfoOrNot(img_PrntRchgRest);
                                    break;    
                            }
                        }
                        else
                        {
                            cas_FalInfoHdl.Lod_FailImge(img_PrntRchgRest, "~/Styles/images/Test/Fail_001.jpg");

                            cas_FalInfoHdl.Prn_FailInfoOrNot(img_PrntRchgRest);
                        }
                    }
                }
                else
                {
                    Response.Write(cas_ScpGnrtHdl.Cls_WebPages());
                }
            }
            else
            {
                // Reached when any of the four query values is missing or blank.
                Response.Write(cas_ScpGnrtHdl.Cls_WebPages());
            }
        }
    }
}
