/*
 * Shows or hides the flow-package block and checks a chosen package against a fixed list of twelve
 * sizes, from 5M to 2G.
 */
using System;
using System.Web.UI.HtmlControls;



namespace TelRchgSys_BLL
{
    public class TelFlowHdl
    {
        string[] PhneFlow = new string[] { "5M", "10M", "20M", "30M", "50M", "70M", "100M",
                                           "150M", "200M", "500M", "1G", "2G" };

        //__________

        public void Prn_PhneFlowOrNot(HtmlGenericControl div_PhneFlow, bool blnPrnt)
        {
            div_PhneFlow.Visible = blnPrnt;
        }

        public string Cle_PhFoValu()
        {
            return string.Empty;
        }

        //__________

        public string[] Chk_PhneFlow(string strPhneFlow)
        {
            // The match is an exact string comparison, so "1g" or "3M" come back Ilgl; the input
            // is returned with the verdict.
            string strLgal = (Array.IndexOf(PhneFlow, strPhneFlow) >= 0) ? "Lgal" : "Ilgl";

            return new string[] { strLgal, strPhneFlow };
        }
    }
}
