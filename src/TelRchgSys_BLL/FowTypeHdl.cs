/*
 * Shows or hides the flow-type block and checks a chosen type against the two allowed values, Dmst
 * and Prvn.
 */
using System;
using System.Web.UI.HtmlControls;



namespace TelRchgSys_BLL
{
    public class FowTypeHdl
    {
        string[] FlowType = new string[] { "Dmst", "Prvn" };

        //__________

        public void Prn_FlowTypeOrNot(HtmlGenericControl div_FlowType, bool blnPrnt)
        {
            div_FlowType.Visible = blnPrnt;
        }

        public string Cle_FoTpValu()
        {
            return string.Empty;
        }

        //__________

        public string[] Chk_FlowType(string strFlowType)
        {
            // The match is exact and case-sensitive; the input is echoed back beside the Lgal or
            // Ilgl verdict.
            string strLgal = (Array.IndexOf(FlowType, strFlowType) >= 0) ? "Lgal" : "Ilgl";

            return new string[] { strLgal, strFlowType };
        }
    }
}
