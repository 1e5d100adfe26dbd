// Stand-in for the WeChat payment module (billing is not rebuilt here): the page title is its business type.
namespace WeChatPamt_BLL
{
    public class BusTypeHdl
    {
        public string[,] Get_BussType(string strPageTitl)
        {
            return new string[,] { { "BussType", strPageTitl } };
        }
    }
}
