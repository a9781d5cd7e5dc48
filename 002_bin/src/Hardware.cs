/*
 * Looks up the MAC address that answers ARP for an IPv4 address through the Windows SendARP call.
 * The string "localhost" is first replaced by a non-loopback IPv4 address of this machine. The
 * result is colon-separated uppercase hex, or null when the lookup fails.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text;

namespace CyneNia
{
    public static class Hardware
    {
        internal static class NetworkUtils
        {
            [DllImport("iphlpapi.dll", ExactSpelling = true)]
            private static extern int SendARP(int DestIP, int SrcIP, byte[] pMacAddr, ref int PhyAddrLen);

            internal static PhysicalAddress GetMacAddress(IPAddress ipAddress)
            {
                // SendARP's return code is ignored; a failed lookup leaves the six bytes at zero,
                // and the caller turns that into null.
                int len = 6;
                byte[] mac = new byte[len];

                SendARP(BitConverter.ToInt32(ipAddress.GetAddressBytes(), 0), 0, mac, ref len);

                return new PhysicalAddress(mac);
            }
        }

        /// <summary>
        /// Retorna o Mac Address de acordo com o IP da Rede
        /// </summary>
        /// <param name="numeroIp">Número de Ip da Rede</param>
        /// <returns>string</returns>
        public static string RetornarNumeroMacAddress(string numeroIp)
        {
            try
            {
                if (numeroIp.ToLower() == "localhost")
                {
                    numeroIp = LocalizaIpLocal();
                }
                IPAddress ip = IPAddress.Parse(numeroIp);
                PhysicalAddress physicalAddress = NetworkUtils.GetMacAddress(ip);
                // Each byte becomes two uppercase hex digits, e.g. byte 10 gives "0A", and the
                // pairs are joined with colons.
                string macadd = string.Join(":", physicalAddress.GetAddressBytes().Select(z => z.ToString("X2")).ToArray());
                if (macadd.Equals("00:00:00:00:00:00"))
                    return (null);
                return macadd;
            }
            catch (Exception)
            {
                // Parse failures end here as null, including a null address when no local IP was
                // found.
                return null;
            }

        }

        internal static string LocalizaIpLocal()
        {
            StringBuilder sb = new StringBuilder();
            NetworkInterface[] network = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface a in network)
            {
                IPInterfaceProperties prop = a.GetIPProperties();
                foreach (IPAddressInformation ip in prop.UnicastAddresses)
                {
                    if (ip.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    // if loopback address, do not add to list, continue
                    if (IPAddress.IsLoopback(ip.Address))
                        continue;
                    // add to return list
                    if (a.Name.ToLower().Contains("local"))
                    {
                        return ip.Address.ToString();
                    }



                }
            }
            return null;
        }
    }
}
