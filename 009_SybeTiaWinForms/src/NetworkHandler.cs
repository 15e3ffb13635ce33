using System.Net.NetworkInformation;

namespace SybeTia.WinForms
{
    internal static class NetworkHandler
    {
        internal static class SafeNativeMethods
        {
            /// <summary>
            /// True when a network interface other than loopback is up.
            /// </summary>
            internal static bool HasActiveConnection()
            {
                return NetworkInterface.GetIsNetworkAvailable();
            }
        }
    }
}
