/*
 * Classifies a phone number by carrier. The first three digits of an 11-digit number are looked up
 * in comma-separated prefix lists read from appSettings under MbilSegm, TlcmSegm and UncmSegm. The
 * lists are reread from configuration on every property access. When a prefix is listed twice,
 * Mbil wins over Tlcm, and Tlcm over Uncm.
 */
using System;
using System.Configuration;
using System.Text.RegularExpressions;



namespace TelRchgSys_BLL
{
    public class TelNberHdl
    {
        public string[] MbilSegm
        {
            get { return Get_NberSegm("MbilSegm"); }
        }

        public string[] TlcmSegm
        {
            get { return Get_NberSegm("TlcmSegm"); }
        }

        public string[] UncmSegm
        {
            get { return Get_NberSegm("UncmSegm"); }
        }

        //__________

        string[] Get_NberSegm(string strSegmName)
        {
            string strNberSegm = ConfigurationManager.AppSettings[strSegmName];

            if (string.IsNullOrWhiteSpace(strNberSegm))
            {
                // A missing or blank setting yields {"-1"}, which no three-digit prefix can equal,
                // so that carrier never matches.
                return new string[] { "-1" };
            }

            // Split keeps spaces, so entries must be written as "130,131", not "130, 131".
            return strNberSegm.Split(',');
        }

        //__________

        public string[] Chk_PhneNber(string strPhneNber)
        {
            string strPhneAttr = "Ilgl";

            strPhneNber = strPhneNber.Trim();

            // Only exactly eleven ASCII digits pass after trimming, so " 13012345678 " is accepted
            // while a ten-digit number stays Ilgl.
            if (Regex.IsMatch(strPhneNber, @"^[0-9]{11}$"))
            {
                string strNberSegm = strPhneNber.Substring(0, 3);

                if (Array.IndexOf(MbilSegm, strNberSegm) >= 0)
                {
                    strPhneAttr = "Mbil";
                }
                else if (Array.IndexOf(TlcmSegm, strNberSegm) >= 0)
                {
                    strPhneAttr = "Tlcm";
                }
                else if (Array.IndexOf(UncmSegm, strNberSegm) >= 0)
                {
                    strPhneAttr = "Uncm";
                }
            }

            // The trimmed number is returned, not the raw input.
            return new string[] { strPhneAttr, strPhneNber };
        }
    }
}
