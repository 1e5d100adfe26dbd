// Stand-in for the WeChat payment module (billing is not rebuilt here): the agent name that orders are paid under.
namespace WeChatPamt_BLL
{
    public class DBEAttrHdl
    {
        public static string AgntName = "TelRchgSys";
    }
}
