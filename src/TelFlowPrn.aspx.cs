/*
 * Checks a phone number, shows the panels that fit the returned category, tracks the chosen type
 * and flow in ViewState across postbacks, and turns a confirmed order into a redirect to an
 * external payment page. The check handler sets the category and number and clears earlier
 * selections. The four select handlers each store one half of the type/flow pair and refresh the
 * price only once both halves are non-empty. The submit handler reads both selections and the
 * stored number, so it depends on a prior check in the same view state.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using TelRchgSys_BLL;



namespace TelRchgSys_PSL
{
    public partial class TelFlowPrn : System.Web.UI.Page
    {
        /// <summary>
        /// These handlers are recreated with each page instance, so they hold nothing between
        /// postbacks; only the ViewState-backed properties below carry selections from one click to
        /// the next.
        /// </summary>
        BtnCtrlHdl cas_BtnCtrlHdl = new BtnCtrlHdl();

        FowPricHdl cas_FowPricHdl = new FowPricHdl();

        FowTypeHdl cas_FowTypeHdl = new FowTypeHdl();

        ScpGnrtHdl cas_ScpGnrtHdl = new ScpGnrtHdl();

        TelFlowHdl cas_TelFlowHdl = new TelFlowHdl();

        TelNberHdl cas_TelNberHdl = new TelNberHdl();

        //__________

        string FlowType
        {
            // Kept in ViewState so the type survives partial postbacks; the getter turns a missing
            // entry into string.Empty, which the select handlers read as "not chosen yet".
            set { ViewState["FlowType"] = value; }

            get
            {
                Object Default = ViewState["FlowType"];

                return (Default == null) ? string.Empty : (string)Default;
            }
        }

        string[] PhneAttr
        {
            // No null fallback here, so this stays null until the check handler stores it; the
            // submit handler reads element 1 and needs a check to have run first.
            set { ViewState["PhneAttr"] = value; }

            get { return (string[])ViewState["PhneAttr"]; }
        }

        string PhneFlow
        {
            // Same empty-string convention as FlowType: string.Empty means no flow button has been
            // pressed since the last phone check.
            set { ViewState["PhneFlow"] = value; }

            get
            {
                Object Default = ViewState["PhneFlow"];

                return (Default == null) ? string.Empty : (string)Default;
            }
        }

        //__________

        protected void btn_ChekPhneNber_Click(object sender, EventArgs e)
        {
            string[] PhneChek;

            // The result is read at indexes 1 to 3: 1 is the message shown to the user, 2 the
            // category that drives the switch, and 3 the value kept for the order, so it must have
            // at least four elements.
            PhneChek = cas_BtnCtrlHdl.Chk_PhneNber(txt_LoadPhneNber);

            //=============

            string strMsge;

            strMsge = cas_ScpGnrtHdl.Gen_MsgeCont(PhneChek[1]);

            // With addScriptTags set to false, the string from Gen_MsgeCont is emitted as it
            // stands, so it has to carry its own script tags.
            ScriptManager.RegisterClientScriptBlock(this, Page.GetType(),
                                                    "PhneChek", strMsge, false);

            // Only the category and the number are kept across postbacks; the message is used once
            // and dropped.
            PhneAttr = new string[] { PhneChek[2], PhneChek[3] };


            // "Ilgl" hides all six areas. "Mbil" and "Tlcm" show the type, price and button areas
            // plus their own flow panel. Any other value, including an empty one, falls to default
            // and shows the Uncm panel. For example, "Tlcm" leaves only div_LoadTlcmFlow visible
            // among the three flow panels.
            switch (PhneAttr[0])
            {
                case "Ilgl":
                    cas_FowTypeHdl.Prn_FlowTypeOrNot(div_LoadFlowType, false);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadMbilFlow, false);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadTlcmFlow, false);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadUncmFlow, false);
                    cas_FowPricHdl.Prn_FlowPricOrNot(div_LoadFlowPric, false);
                    cas_BtnCtrlHdl.Prn_RchgButnOrNot(div_LoadRchgButn, false);
                    break;

                case "Mbil":
                    cas_FowTypeHdl.Prn_FlowTypeOrNot(div_LoadFlowType, true);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadMbilFlow, true);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadTlcmFlow, false);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadUncmFlow, false);
                    cas_FowPricHdl.Prn_FlowPricOrNot(div_LoadFlowPric, true);
                    cas_BtnCtrlHdl.Prn_RchgButnOrNot(div_LoadRchgButn, true);
                    break;

                case "Tlcm":
                    cas_FowTypeHdl.Prn_FlowTypeOrNot(div_LoadFlowType, true);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadMbilFlow, false);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadTlcmFlow, true);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadUncmFlow, false);
                    cas_FowPricHdl.Prn_FlowPricOrNot(div_LoadFlowPric, true);
                    cas_BtnCtrlHdl.Prn_RchgButnOrNot(div_LoadRchgButn, true);
                    break;

                default:
                    cas_FowTypeHdl.Prn_FlowTypeOrNot(div_LoadFlowType, true);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadMbilFlow, false);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadTlcmFlow, false);
                    cas_TelFlowHdl.Prn_PhneFlowOrNot(div_LoadUncmFlow, true);
                    cas_FowPricHdl.Prn_FlowPricOrNot(div_LoadFlowPric, true);
                    cas_BtnCtrlHdl.Prn_RchgButnOrNot(div_LoadRchgButn, true);
                    break;
            }

            // Both selections are overwritten with whatever these calls return, so a choice made
            // for an earlier number does not carry over to a new check.
            FlowType = cas_FowTypeHdl.Cle_FoTpValu();

            PhneFlow = cas_TelFlowHdl.Cle_PhFoValu();

            // The price label is reset along with the selections, so no stale price stays visible.
            cas_FowPricHdl.Ini_FlowPric(lbl_LoadFlowPric);
        }

        //_________________________________

        protected void btn_SeltFlowType_Click(object sender, CommandEventArgs e)
        {
            // The pressed button's CommandName is the type value. Pricing waits until a flow is
            // also chosen, so the two can be picked in either order and the price appears after
            // the second pick.
            FlowType = e.CommandName;

            if (PhneFlow != string.Empty)
            {
                cas_FowPricHdl.Set_FlowPric(lbl_LoadFlowPric, new string[] { FlowType, PhneFlow });
            }
        }

        //_________

        protected void btn_SeltMbilFlow_Click(object sender, CommandEventArgs e)
        {
            // The three flow handlers are identical and write to the same PhneFlow, so only the
            // panel that is shown decides which set of values can be picked.
            PhneFlow = e.CommandName;

            if (FlowType != string.Empty)
            {
                cas_FowPricHdl.Set_FlowPric(lbl_LoadFlowPric, new string[] { FlowType, PhneFlow });
            }
        }

        //_________

        protected void btn_SeltTlcmFlow_Click(object sender, CommandEventArgs e)
        {
            PhneFlow = e.CommandName;

            if (FlowType != string.Empty)
            {
                cas_FowPricHdl.Set_FlowPric(lbl_LoadFlowPric, new string[] { FlowType, PhneFlow });
            }
        }

        //_________

        protected void btn_SeltUncmFlow_Click(object sender, CommandEventArgs e)
        {
            PhneFlow = e.CommandName;

            if (FlowType != string.Empty)
            {
                cas_FowPricHdl.Set_FlowPric(lbl_LoadFlowPric, new string[] { FlowType, PhneFlow });
            }
        }

        //_________________________________

        protected void btn_SmtFowRcgOrd_Click(object sender, EventArgs e)
        {
            string[] SmtType;

            // Element 0 equal to "1" means the order may proceed; any other value makes element 1
            // the message shown to the user.
            SmtType = cas_BtnCtrlHdl.Smt_FowRcgOd(lbl_LoadFlowPric,new string[] {FlowType,PhneFlow});

            switch (SmtType[0])
            {
                case "1":
                    string strFlowType, strPhneFlow, strPhneNber;

                    // Each value is URL-encoded as UTF-8, so characters such as spaces or '&'
                    // cannot break the query string built below.
                    strFlowType = HttpUtility.UrlEncode(FlowType, System.Text.Encoding.UTF8);

                    strPhneFlow = HttpUtility.UrlEncode(PhneFlow, System.Text.Encoding.UTF8);

                    strPhneNber = HttpUtility.UrlEncode(PhneAttr[1], System.Text.Encoding.UTF8);

                    // Response.Redirect with a single argument ends the current response, so in
                    // the normal redirect the break below is not reached.
                    Response.Redirect("https://wechatpay.example/TelFlowPay.aspx"+ "?PhneNber=" + strPhneNber 
                                                                                            + "&FlowType=" + strFlowType + 
                                                                                              "&PhneFlow=" + strPhneFlow);
                    break;

                default:
                    string strMesge;

                    strMesge = cas_ScpGnrtHdl.Gen_MsgeCont(SmtType[1]);

                    ScriptManager.RegisterClientScriptBlock(this, Page.GetType(),
                                                            "FowRcgOd", strMesge, false);
                    break;
            }
        }

        //__________

        protected void Page_Load(object sender, EventArgs e)
        {
            // Page_Load also runs on every postback. If any of the three segment arrays starts
            // with "-1", the Cls_WebPages output is written, but the request continues and event
            // handlers still run.
            string[] MbilSegm = cas_TelNberHdl.MbilSegm;

            string[] TlcmSegm = cas_TelNberHdl.TlcmSegm;

            string[] UncmSegm = cas_TelNberHdl.UncmSegm;

            if ((MbilSegm[0] == "-1") || (TlcmSegm[0] == "-1") || (UncmSegm[0] == "-1"))
            {
                Response.Write(cas_ScpGnrtHdl.Cls_WebPages());
            }
        }
    }
}
