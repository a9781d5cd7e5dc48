/*
 * Accepts a dotted IPv4 string whose first octet is 1–255 and whose other three octets are 0–255,
 * with no leading zeros. "localhost" in any letter case also passes, and an empty string fails.
 */
using System;
using System.Text.RegularExpressions;

namespace CyneNia
{
    public class NumeroIP
    {
        public static bool ValidarNumeroIp(string ip)
        {
            string sPattern = "^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
            Regex reg = new Regex(sPattern);

            bool bResult = false;

            if (ip == "")
            {
                bResult = false;
            }
            else if (ip.ToLower() == "localhost")
            {
                bResult = true;
            }
            else
            {
                bResult = reg.IsMatch(ip, 0);
            }

            return bResult;
        }
    }
}
