using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace OmniEngine
{
    /// <summary>
    /// Encrypts strings with the data protection API (ProtectedData). The result is Base64 text:
    /// one byte for the key type, then the protected bytes, which hold the description and the
    /// text. The same entropy must be given to decrypt.
    /// </summary>
    static class DPAPI
    {
        /// <summary>
        /// UserKey can be read back only by the same user; MachineKey by every user of the machine.
        /// </summary>
        internal enum KeyType : byte
        {
            UserKey = 1,
            MachineKey
        };

        internal static string Encrypt(KeyType keyType, string plainText, string entropy, string description)
        {
            MemoryStream payload = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(payload, Encoding.UTF8))
            {
                writer.Write(description ?? string.Empty);
                writer.Write(plainText ?? string.Empty);
            }

            byte[] cipher = ProtectedData.Protect(payload.ToArray(), GetEntropyBytes(entropy), GetScope(keyType));
            byte[] result = new byte[cipher.Length + 1];
            result[0] = (byte)keyType;
            Buffer.BlockCopy(cipher, 0, result, 1, cipher.Length);
            return Convert.ToBase64String(result);
        }

        /// <summary>
        /// Throws when the text is not Base64, is empty, was changed, or was encrypted with other
        /// entropy.
        /// </summary>
        internal static string Decrypt(string cipherText, string entropy, out string description)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            byte[] cipher = new byte[data.Length - 1];
            Buffer.BlockCopy(data, 1, cipher, 0, cipher.Length);
            byte[] plain = ProtectedData.Unprotect(cipher, GetEntropyBytes(entropy), GetScope((KeyType)data[0]));

            using (BinaryReader reader = new BinaryReader(new MemoryStream(plain), Encoding.UTF8))
            {
                description = reader.ReadString();
                return reader.ReadString();
            }
        }

        private static DataProtectionScope GetScope(KeyType keyType)
        {
            return keyType == KeyType.MachineKey ? DataProtectionScope.LocalMachine : DataProtectionScope.CurrentUser;
        }

        private static byte[] GetEntropyBytes(string entropy)
        {
            return string.IsNullOrEmpty(entropy) ? null : Encoding.UTF8.GetBytes(entropy);
        }
    }
}
