using System;
using System.IO;
using System.Text;

namespace OmniCommon
{
    /// <summary>
    /// Reads Intel HEX firmware files. Records 00 (data), 01 (end of file), 02 (extended segment
    /// address) and 04 (extended linear address) are understood. A line that is not a record,
    /// has a wrong length or checksum, or has another record type throws FormatException.
    /// </summary>
    public class IntelHex
    {
        public IntelHexData ReadHexFile(string fileName)
        {
            return Parse(File.ReadAllLines(fileName));
        }

        /// <summary>
        /// The firmware is the text of a hex file.
        /// </summary>
        public IntelHexData ReadHexFile(byte[] firmware)
        {
            return Parse(Encoding.ASCII.GetString(firmware).Split('\n'));
        }

        private static IntelHexData Parse(string[] lines)
        {
            IntelHexData result = new IntelHexData();
            uint baseAddress = 0;

            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0)
                    continue;

                byte[] record = ParseRecord(line, n + 1);
                int count = record[0];
                uint offset = (uint)((record[1] << 8) | record[2]);
                switch (record[3])
                {
                    case 0x00:
                        for (int i = 0; i < count; i++)
                            result.Data[baseAddress + offset + (uint)i] = record[4 + i];
                        break;
                    case 0x01:
                        return result;
                    case 0x02:
                        baseAddress = (uint)((record[4] << 8) | record[5]) << 4;
                        break;
                    case 0x04:
                        baseAddress = (uint)((record[4] << 8) | record[5]) << 16;
                        break;
                    default:
                        throw new FormatException(string.Format("Line {0}: record type {1:X2} not supported", n + 1, record[3]));
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the record's bytes (count, address, type, data, checksum) after checking them.
        /// </summary>
        private static byte[] ParseRecord(string line, int lineNumber)
        {
            if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
                throw new FormatException(string.Format("Line {0}: not an Intel HEX record", lineNumber));

            byte[] record = new byte[(line.Length - 1) / 2];
            byte sum = 0;
            for (int i = 0; i < record.Length; i++)
            {
                record[i] = Convert.ToByte(line.Substring(1 + 2 * i, 2), 16);
                sum += record[i];
            }

            if (record.Length != record[0] + 5)
                throw new FormatException(string.Format("Line {0}: wrong record length", lineNumber));
            if (sum != 0)
                throw new FormatException(string.Format("Line {0}: checksum error", lineNumber));
            return record;
        }
    }
}
