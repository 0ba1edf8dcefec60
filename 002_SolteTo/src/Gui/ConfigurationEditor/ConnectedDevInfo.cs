using System;
using System.Text;

namespace SolteTo.Gui.ConfigurationEditor
{
    /// <summary>
    /// What the last retrieve read from the connected unit: the WHAT reply of its ping and the
    /// serial text of its NVCF reply.
    /// </summary>
    public static class ConnectedDevInfo
    {
        public static string DevSerialInfo { get; set; }
        public static string DevMacAddr { get; set; }
        public static string DevIpAddr { get; set; }
        public static string DevSubnetMask { get; set; }
        public static string DevGateway { get; set; }
        public static bool DevDhcpEnabled { get; set; }
        public static string DevFirmwareVersion { get; set; }
        public static string DevProductName { get; set; }
        public static string UserHardwareName { get; set; }

        /// <summary>
        /// Decodes at most count bytes from offset as UTF-8, ending at the first zero byte.
        /// Bytes past the end of the array are not read.
        /// </summary>
        public static string DecodeFromUtf8(byte[] data, int offset, int count)
        {
            if (data == null || offset >= data.Length)
            {
                return string.Empty;
            }
            int end = Math.Min(data.Length, offset + count);
            int len = 0;
            while (offset + len < end && data[offset + len] != 0)
            {
                len++;
            }
            return Encoding.UTF8.GetString(data, offset, len);
        }
    }
}
