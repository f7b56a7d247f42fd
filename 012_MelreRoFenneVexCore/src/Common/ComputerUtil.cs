using System.Linq;
using System.Net.NetworkInformation;

namespace MelreRo.FenneVex.Common
{
    /// <summary>
    /// Facts about this machine; the MAC address identifies the till to the back-end.
    /// </summary>
    public class ComputerUtil
    {
        private static readonly ComputerUtil _instance = new ComputerUtil();

        public static ComputerUtil Instance
        {
            get { return _instance; }
        }

        /// <summary>The first non-loopback adapter's address as "AA:BB:CC:DD:EE:FF", or "" when none.</summary>
        public string GetMacAddress()
        {
            var nic = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().GetAddressBytes())
                .FirstOrDefault(b => b.Length == 6 && b.Any(x => x != 0));
            return nic == null ? string.Empty : string.Join(":", nic.Select(x => x.ToString("X2")));
        }
    }
}
