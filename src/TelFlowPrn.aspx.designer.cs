namespace TelRchgSys_PSL
{
    public partial class TelFlowPrn
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm frm_TelFlowPrn;

        protected global::System.Web.UI.ScriptManager scm_MngeAjaxCtrl;

        protected global::System.Web.UI.UpdatePanel upl_PhneChekFunc;

        protected global::System.Web.UI.WebControls.TextBox txt_LoadPhneNber;

        protected global::System.Web.UI.WebControls.Button btn_ChekPhneNber;

        protected global::System.Web.UI.UpdatePanel upl_FoTpSeltFunc;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_LoadFlowType;

        protected global::System.Web.UI.WebControls.Button btn_PrntDmstFlow;

        protected global::System.Web.UI.WebControls.Button btn_PrntPrvnFlow;

        protected global::System.Web.UI.UpdatePanel upl_FlowSeltFunc;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_LoadMbilFlow;

        protected global::System.Web.UI.WebControls.Button btn_MbilFlow_10M;

        protected global::System.Web.UI.WebControls.Button btn_MbilFlow_30M;

        protected global::System.Web.UI.WebControls.Button btn_MbilFlow_70M;

        protected global::System.Web.UI.WebControls.Button btn_MbilFlow_150M;

        protected global::System.Web.UI.WebControls.Button btn_MbilFlow_500M;

        protected global::System.Web.UI.WebControls.Button btn_MbilFlow_1G;

        protected global::System.Web.UI.WebControls.Button btn_MbilFlow_2G;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_LoadTlcmFlow;

        protected global::System.Web.UI.WebControls.Button btn_TlcmFlow_5M;

        protected global::System.Web.UI.WebControls.Button btn_TlcmFlow_10M;

        protected global::System.Web.UI.WebControls.Button btn_TlcmFlow_30M;

        protected global::System.Web.UI.WebControls.Button btn_TlcmFlow_50M;

        protected global::System.Web.UI.WebControls.Button btn_TlcmFlow_100M;

        protected global::System.Web.UI.WebControls.Button btn_TlcmFlow_200M;

        protected global::System.Web.UI.WebControls.Button btn_TlcmFlow_500M;

        protected global::System.Web.UI.WebControls.Button btn_TlcmFlow_1G;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_LoadUncmFlow;

        protected global::System.Web.UI.WebControls.Button btn_UncmFlow_20M;

        protected global::System.Web.UI.WebControls.Button btn_UncmFlow_50M;

        protected global::System.Web.UI.WebControls.Button btn_UncmFlow_100M;

        protected global::System.Web.UI.WebControls.Button btn_UncmFlow_200M;

        protected global::System.Web.UI.WebControls.Button btn_UncmFlow_500M;

        protected global::System.Web.UI.WebControls.Button btn_UncmFlow_1G;

        protected global::System.Web.UI.UpdatePanel upl_PricLoadFunc;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_LoadFlowPric;

        protected global::System.Web.UI.WebControls.Label lbl_PrntFlowPric;

        protected global::System.Web.UI.WebControls.Label lbl_LoadFlowPric;

        protected global::System.Web.UI.UpdatePanel upl_FlowRchgFunc;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_LoadRchgButn;

        protected global::System.Web.UI.WebControls.Button btn_SmtFowRcgOrd;
    }
}
