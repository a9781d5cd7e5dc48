/*
 * Reports whether the machine has at least one usable network interface, judged only from local
 * adapter state without contacting any host. Any exception while querying the adapters counts as
 * no connection.
 */
using System;
using System.Net.NetworkInformation;

namespace CyneNia
{
    public class VerificarConexaoInternet
    {
        public static bool HaConexaoInternetDisponivel()
        {
            // A minimum speed of 0 makes the speed check pass any interface reporting a
            // non-negative speed.
            return IsNetworkAvailable(0);
        }

        private static bool IsNetworkAvailable(long minimumSpeed)
        {
            try
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            try
            {

                // The search ends with true at the first interface that passes every check: it is
                // up, is not loopback or tunnel, has neither its name nor its description
                // containing "virtual", is not the loopback adapter listed as Ethernet, and is at
                // least minimumSpeed fast. If no interface passes, the result is false.
                foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // discard because of standard reasons
                    if ((item.OperationalStatus != OperationalStatus.Up) ||
                        (item.NetworkInterfaceType == NetworkInterfaceType.Loopback) ||
                        (item.NetworkInterfaceType == NetworkInterfaceType.Tunnel))
                        continue;

                    // discard virtual cards (virtual box, virtual pc, virtual PORT, etc.)
                    if ((item.Description.IndexOf("virtual", StringComparison.OrdinalIgnoreCase) >= 0) ||
                        (item.Name.IndexOf("virtual", StringComparison.OrdinalIgnoreCase) >= 0))
                        continue;

                    // discard "Microsoft Loopback Adapter", it will not show as NetworkInterfaceType.Loopback but as Ethernet Card.
                    if (item.Description.Equals("Microsoft Loopback Adapter", StringComparison.OrdinalIgnoreCase))
                        continue;

                    // this allows to filter modems, serial, etc.
                    if (item.Speed < minimumSpeed)
                        continue;

                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

    }
}
