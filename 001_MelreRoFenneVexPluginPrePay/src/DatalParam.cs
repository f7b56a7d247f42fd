using System.Runtime.InteropServices;

namespace MelreRo.FenneVex.Plugin.PrePay
{
    /// <summary>
    /// The lParam of a message that carries text to the host window (Win32Utils.SendMessage by
    /// ref), e.g. a customer's call for service.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct DatalParam
    {
        public string Data;
    }
}
