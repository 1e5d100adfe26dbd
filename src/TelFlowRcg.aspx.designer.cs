namespace TelRchgSys_PSL
{
    public partial class TelFlowRcg
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frm_TelFlowRcg;

        protected global::System.Web.UI.WebControls.Image img_PrntRchgRest;
    }
}
