/*
 * Shows or hides the price block and fills the price label from an appSettings entry keyed by flow
 * type and package.
 */
using System;
using System.Configuration;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;



namespace TelRchgSys_BLL
{
    public class FowPricHdl
    {
        public void Prn_FlowPricOrNot(HtmlGenericControl div_FlowPric, bool blnPrnt)
        {
            div_FlowPric.Visible = blnPrnt;
        }

        public void Ini_FlowPric(Label lbl_FlowPric)
        {
            lbl_FlowPric.Text = string.Empty;
        }

        //__________

        public void Set_FlowPric(Label lbl_FlowPric, string[] FlowOder)
        {
            // For {"Dmst","10M"} the key read is Pric_Dmst_10M; a missing key leaves the label
            // empty, which Smt_FowRcgOd then reports as PricEmpt.
            string strFlowPric = ConfigurationManager.AppSettings["Pric_" + FlowOder[0] + "_" + FlowOder[1]];

            lbl_FlowPric.Text = strFlowPric ?? string.Empty;
        }
    }
}
