using System;
using System.Text;

namespace OmniCommon.Messages
{
    /// <summary>
    /// Field formats shared by the payloads. Numbers are little-endian; a version is two bytes,
    /// major then minor, shown as "00.14"; an address is four bytes shown as eight hex digits.
    /// </summary>
    internal static class WireFormat
    {
        internal static string Version(byte[] p, int at)
        {
            return string.Format("{0:X2}.{1:X2}", p[at], p[at + 1]);
        }

        internal static string Address(byte[] p, int at)
        {
            return BitConverter.ToUInt32(p, at).ToString("X8");
        }

        internal static byte[] Address(string address)
        {
            return BitConverter.GetBytes(Convert.ToUInt32(address, 16));
        }

        /// <summary>
        /// ASCII text from at to the end, without trailing NULs.
        /// </summary>
        internal static string Text(byte[] p, int at)
        {
            return Encoding.ASCII.GetString(p, at, p.Length - at).TrimEnd('\0');
        }
    }
}
