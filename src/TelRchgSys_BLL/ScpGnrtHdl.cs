/*
 * Builds inline JavaScript for the page: an alert for a message key, or a script that closes the
 * browser window.
 */
using System;



namespace TelRchgSys_BLL
{
    public class ScpGnrtHdl
    {
        public string Gen_MsgeCont(string strMsgeType)
        {
            string strMsge;

            switch (strMsgeType)
            {
                case "NberEmpt": strMsge = "Please enter a phone number."; break;

                case "NberIlgl": strMsge = "This is not a legal phone number."; break;

                case "NberMbil": strMsge = "China Mobile number: choose a flow type and a flow package."; break;

                case "NberTlcm": strMsge = "China Telecom number: choose a flow type and a flow package."; break;

                case "NberUncm": strMsge = "China Unicom number: choose a flow type and a flow package."; break;

                case "TypeEmpt": strMsge = "Please choose a flow type."; break;

                case "FlowEmpt": strMsge = "Please choose a flow package."; break;

                // Every key not listed, including PricEmpt and unknown keys, falls through to the
                // no-price text.
                default: strMsge = "This flow package has no price."; break;
            }

            // Each text sits inside single quotes in the script, so a text added above must not
            // contain an unescaped apostrophe.
            return "<script type=\"text/javascript\">alert('" + strMsge + "');</script>";
        }

        //__________

        public string Cls_WebPages()
        {
            // Clearing window.opener and reopening the page as _self before close() targets
            // browsers that only let scripts close windows they opened.
            return "<script type=\"text/javascript\">window.opener=null;window.open('','_self');window.close();</script>";
        }
    }
}
