/*
 * Turns a hash byte array and a 32-bit number into uppercase hex strings, two digits per byte.
 */
using System.Text;
using OmniCommon;


namespace OmniConfig
{
    public class Challenge1Response
    {
        public string Key1Hashed;
        public string Key2Random;

        public Challenge1Response(byte[] h, uint k)
        {
            Key1Hashed = string.Empty;
            foreach (byte b in h)
            {
                Key1Hashed += b.ToString("X2");
            }

            byte[] tmp = System.BitConverter.GetBytes(k);
            Key2Random = string.Empty;
            // Going backwards prints the number most significant byte first on little-endian
            // machines, so 0x1A2B3C4D gives "1A2B3C4D".
            for (int i = tmp.Length - 1; i >= 0; i--)
            {
                Key2Random += tmp[i].ToString("X2");
            }
        }
    }
}
