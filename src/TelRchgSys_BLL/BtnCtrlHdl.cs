/*
 * Validates input behind the page's buttons. It classifies the phone-number text box through
 * TelNberHdl, shows or hides the recharge-button block, and checks that an order has a flow type,
 * a flow package and a price. Each check returns a string array whose first element is "1" on
 * success or "0" on failure. The second element is a message key matching the cases in
 * ScpGnrtHdl.Gen_MsgeCont.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;



namespace TelRchgSys_BLL
{
    public class BtnCtrlHdl
    {
        TelNberHdl cas_TelNberHdl = new TelNberHdl();

        //__________

        public string[] Chk_PhneNber(TextBox txt_PhneNber)
        {
            // Whitespace-only input stops here with key NberEmpt and an empty number, before any
            // classification runs.
            if (txt_PhneNber.Text.Trim() == string.Empty)
            {
                return new string[] { "0", "NberEmpt", "Ilgl", string.Empty };
            }

            string[] PhneAttr = cas_TelNberHdl.Chk_PhneNber(txt_PhneNber.Text);

            // Only Ilgl counts as failure; if 138 is listed under MbilSegm, "13800138000" yields
            // {"1","NberMbil","Mbil","13800138000"}.
            string strFlag = (PhneAttr[0] == "Ilgl") ? "0" : "1";

            return new string[] { strFlag, "Nber" + PhneAttr[0], PhneAttr[0], PhneAttr[1] };
        }

        //__________

        public void Prn_RchgButnOrNot(HtmlGenericControl div_RchgButn, bool blnPrnt)
        {
            div_RchgButn.Visible = blnPrnt;
        }

        //__________

        public string[] Smt_FowRcgOd(Label lbl_FlowPric, string[] FlowOder)
        {
            // FlowOder needs at least two elements; checks run type, then flow, then price, so
            // only the first missing item is reported.
            if (FlowOder[0] == string.Empty)
            {
                return new string[] { "0", "TypeEmpt" };
            }

            if (FlowOder[1] == string.Empty)
            {
                return new string[] { "0", "FlowEmpt" };
            }

            if (lbl_FlowPric.Text == string.Empty)
            {
                return new string[] { "0", "PricEmpt" };
            }

            return new string[] { "1", string.Empty };
        }
    }
}
